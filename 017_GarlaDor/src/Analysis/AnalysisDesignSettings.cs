/*
 * Holds the steel, concrete and timber design code and method names as read-only strings. The
 * constructor sets all six to empty strings, so the getters return empty rather than null until
 * code in the assembly sets the internal fields.
 */
namespace GarlaDor.Analysis;

public class AnalysisDesignSettings
{
	internal string _SteelDesignCode;

	internal string _SteelDesignMethod;

	internal string _ConcreteDesignCode;

	internal string _ConcreteDesignMethod;

	internal string _TimberDesignCode;

	internal string _TimberDesignMethod;

	public string SteelDesignCode => _SteelDesignCode;

	public string SteelDesignMethod => _SteelDesignMethod;

	public string ConcreteDesignCode => _ConcreteDesignCode;

	public string ConcreteDesignMethod => _ConcreteDesignMethod;

	public string TimberDesignCode => _TimberDesignCode;

	public string TimberDesignMethod => _TimberDesignMethod;

	public AnalysisDesignSettings()
	{
		_SteelDesignCode = "";
		_SteelDesignMethod = "";
		_ConcreteDesignCode = "";
		_ConcreteDesignMethod = "";
		_TimberDesignCode = "";
		_TimberDesignMethod = "";
	}
}
