/// <summary>
/// Lists four business categories, from collection at zero to main at three.
/// </summary>
public enum BusinessCategory
{
    collection, realestate, building, main
}
