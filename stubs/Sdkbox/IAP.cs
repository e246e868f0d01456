// Stand-in for the SDKBOX in-app purchase plug-in (Sdkbox.IAP, Sdkbox.Product). It is a billing
// service: every purchase answers unpaid (onFailure); only a test's own call to IAP.paid switches
// it to paid. Answers reach the callbacks by name on its own GameObject a moment later, as the
// store's would.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Sdkbox
{
	public class Product
	{
		public string name;
		public string price = "";
	}

	public class IAP : MonoBehaviour
	{
		/// <summary>Set only by a test, to stand for a store that takes the payment.</summary>
		public static bool paid;

		public ProductDescription[] products;

		readonly Queue<(string callback, object[] args)> answers = new Queue<(string callback, object[] args)>();

		Product find(string name)
		{
			ProductDescription d = products.FirstOrDefault(p => p.name == name);
			return new Product { name = d.name ?? name };
		}

		void later(string callback, params object[] args)
		{
			answers.Enqueue((callback, args));
			Invoke("reply", 0.1f);
		}

		void reply()
		{
			(string callback, object[] args) answer = answers.Dequeue();
			Host.Send(gameObject, answer.callback, answer.args);
		}

		public void getProducts()
		{
			later("onProductRequestSuccess", (object)products.Select(p => new Product { name = p.name }).ToArray());
		}

		public void purchase(string name)
		{
			if (paid) later("onSuccess", find(name));
			else later("onFailure", find(name), "payment not taken");
		}

		public void refresh() { getProducts(); }

		public void restore() { later("onRestoreComplete", "no purchases to restore"); }
	}
}
