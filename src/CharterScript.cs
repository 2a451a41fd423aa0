/// <summary>
/// The van's drive, switched on and off by enemyrunning2; while on it drives to its Target.
/// </summary>
public class CharterScript : enem
{
}
