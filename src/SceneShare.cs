/// <summary>
/// Static pack id and level number that persist across scene loads.
/// </summary>
class SceneShare
{
	public static string packId = string.Empty;
	public static int level;
}
