/*
 * Mutable pair of integer width and height, copied by value.
 */
#region Width and Height Pair
internal struct IntPair
{
	public int		Width;
	public int		Height;
}
#endregion
