/*
 * Keeps inactive, reusable copies of each prefab and hands them out or takes them back by matching
 * an object's name against the prefab names. The same index i ties together objectPrefabs,
 * pooledObjects and amountToBuffer. Start builds the lists, fills them and creates the container
 * that parks pooled copies, so GetObjectForType and PoolObject need Start to have run first.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectPool : MonoBehaviour {
	
	public static ObjectPool instance;
	
	public GameObject[] objectPrefabs;
	public List<GameObject>[] pooledObjects;
	public int[] amountToBuffer;
	public int defaultBufferAmount = 3;
	

	protected GameObject containerObject;
	
	void Awake() {
		instance = this;
	}
	
	// Use this for initialization
	void Start () {

		containerObject = new GameObject("ObjectPool");
		containerObject.tag = "ObjectPool";
		pooledObjects = new List<GameObject>[objectPrefabs.Length];
		
		int i = 0;
		foreach (GameObject objectPrefab in objectPrefabs) {
			pooledObjects[i] = new List<GameObject>();
			
			int bufferAmount;
			
			// Prefabs past the end of amountToBuffer get defaultBufferAmount; with 4 prefabs and
			// an amountToBuffer of length 2, the last two get 3 copies each.
			if (i < amountToBuffer.Length) bufferAmount = amountToBuffer[i];
			else bufferAmount = defaultBufferAmount;
			
			for (int n = 0; n < bufferAmount; n++) {
				GameObject newObj = Instantiate(objectPrefab) as GameObject;
				// Unity adds "(Clone)" to an instantiated copy's name, and PoolObject would not
				// match that name to the prefab, so the copy takes the prefab's name.
				newObj.name = objectPrefab.name;
				PoolObject(newObj);
			}
			
			i++;
		}
	
	}
	
	/// <summary>
	/// The first prefab named objectType is used, and its oldest pooled copy is taken from the
	/// front of the list. The method returns null for an unknown name, or when that list is empty
	/// and onlyPooled is true.
	/// </summary>
	public GameObject GetObjectForType(string objectType, bool onlyPooled = true,Vector2 lorravelVec2 = new Vector2(),int tagNumber = 1,bool hasOwnPosition = false,bool isGoldCoin = false) {
		for (int i = 0; i < objectPrefabs.Length; i++) {
			GameObject prefab = objectPrefabs[i];
			if (prefab.name == objectType) {
				if (pooledObjects[i].Count > 0) {
					GameObject pooledObject = pooledObjects[i][0];
					pooledObjects[i].RemoveAt(0);
					pooledObject.transform.parent = null;
					// The object is activated before it is set to gold, because star's OnEnable
					// clears isGold; setToGold afterwards overrides that.
					pooledObject.SetActiveRecursively(true);
						if (isGoldCoin){
							pooledObject.GetComponent<star>().setToGold();
							print ("set to gold mehehee");
						}
					if (!(hasOwnPosition)){
					lorravelTools.setGameObjectXY(pooledObject,lorravelVec2.x,lorravelVec2.y,false);
					}
					// tagNumber 1 leaves the tag unchanged. Any other value sets "bullet"+tagNumber, and
					// that tag stays on the object after pooling.
					if (tagNumber != 1){
						pooledObject.tag = "bullet"+tagNumber;
					}
					
					return pooledObject;
				} else if (!onlyPooled) {
					// A fresh instance comes back with no position, gold or tag applied, under the
					// prefab's name so PoolObject can take it back.
					GameObject newObj = Instantiate(objectPrefabs[i]) as GameObject;
					newObj.name = objectPrefabs[i].name;
					return newObj;
				}
				
				break;
			}
		}
		
		return null;
	}
	
	public void PoolObject(GameObject obj) {
		for (int i = 0; i < objectPrefabs.Length; i++) {
			// An object whose name matches no prefab is neither deactivated nor stored.
			if (objectPrefabs[i].name == obj.name) {
				obj.SetActiveRecursively(false);
				
				obj.transform.parent = containerObject.transform;
				
				pooledObjects[i].Add(obj);
				return;
			}
		}
	}
	
	public void PoolAllObject() {
		
	}
}
