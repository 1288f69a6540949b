/// <summary>
/// Plain record pairing a ButtonId with a description and a tip text.
/// </summary>
internal class ResourceEntry
{
    public string ButtonId { get; set; }
    public string Description { get; set; }
    public string Tip { get; set; }
}
