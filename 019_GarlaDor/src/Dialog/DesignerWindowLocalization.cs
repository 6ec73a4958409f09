/*
 * A localization stub whose indexer returns each key unchanged.
 */
namespace GarlaDor.Dialog
{
	internal class DesignerWindowLocalization
	{
		public static DesignerWindowLocalization Instance { get; } = new DesignerWindowLocalization();

		public string this[string key] => key;
	}
}
