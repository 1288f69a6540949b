/// <summary>
/// The source of a timeline's related data; nothing reads it yet.
/// </summary>
internal class RelatedDataSource
{
}
