public class MapManagerR {
	/// <summary>1-based; per-map data is stored under curMapIndex-1.</summary>
	public int curMapIndex = 1;
}
