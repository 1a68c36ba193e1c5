namespace Z
{
    [System.Serializable]
    public class Item
    {
        public int price;
    }
}
