namespace DrabeRix
{
    /// <summary>
    /// How a product is sold: by weight or by count; it is sent in a frame as its number.
    /// </summary>
    public enum ProductType
    {
        Weight = 0,
        Count = 1
    }
}
