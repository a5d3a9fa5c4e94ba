// Stands in for Keyoti RapidSpell's Keyoti.RapidSpell.Localization namespace (the languages of the
// spell checker's user interface). The add-in only imports the namespace.
namespace Keyoti.RapidSpell.Localization
{
	/// <summary>
	/// Languages of the spell checker's user interface; the stand-in has only English.
	/// </summary>
	public enum UILanguage
	{
		English
	}
}
