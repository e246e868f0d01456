/*
 * Serializable record of a product's name, identifier and consumable flag.
 */
namespace Sdkbox
{
    [System.Serializable]
    public struct ProductDescription
    {
        public string name;
        public string id;
        public bool consumable;
    }    
}
