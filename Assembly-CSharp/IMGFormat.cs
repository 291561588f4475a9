/// <summary>
/// Image formats to choose from: Tga, which is zero and the default, or Jpg.
/// </summary>
public enum IMGFormat {
	Tga = 0,
	Jpg = 1
}
