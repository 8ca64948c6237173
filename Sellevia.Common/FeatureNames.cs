/*
 * Holds string constants that name features. Each identifier maps to a fixed literal. For several
 * entries the literal differs from the identifier in letter case, carries a version suffix, or
 * drops part of the name, so callers must use the constant and not rebuild the text from the
 * identifier.
 */
namespace Sellevia.Common
{
	/// <summary>
	///     Names of licensed features.
	/// </summary>
	public static class FeatureNames
	{
		/// <summary>
		/// These are const fields, so C# copies each value into every compiled assembly that
		/// references it. A changed value reaches those assemblies only after they are rebuilt.
		/// </summary>
		public const string ToscaAutomation = "ToscaAutomation";
		public const string ToscaCiProfessional = "ToscaCiProfessional";
		public const string ConsoleEngine = "ConsoleEngine";
		public const string DatabaseEngine = "DatabaseEngine";
		public const string DelphiEngine = "DelphiEngine";
		public const string DotNetEngine = "DotNetEngine";
		public const string ExcelEngine = "ExcelEngine";
		public const string FireFoxEngine = "FireFoxEngine";
		public const string FlashEngine = "FlashEngine";
		public const string GematikEngine = "GematikEngine";
		public const string GenericEngine = "GenericEngine";
		public const string GuptaEngine = "GuptaEngine";
		public const string HostEngine = "HostEngine";
		/// <summary>
		/// The value uses upper-case HTML while the identifier uses Html. The Sap, Uia, Vb, Wpf,
		/// Json, Xml and Api entries below follow the same pattern.
		/// </summary>
		public const string HtmlEngine = "HTMLEngine";
		/// <summary>
		/// This is a separate string from HtmlEngine, so under string equality neither value
		/// matches the other.
		/// </summary>
		public const string HtmlEngineTrial = "HTMLEngineTrial";
		public const string JavaEngine = "JavaEngine";
		public const string ManualEngine = "ManualEngine";
		public const string OutlookEngine = "OutlookEngine";
		public const string PowerBuilderEngine = "PowerBuilderEngine";
		public const string SapEngine = "SAPEngine";
		public const string SiebelEngine = "SiebelEngine";
		public const string TextStreamEngine = "TextStreamEngine";
		public const string UiaEngine = "UIAEngine";
		public const string VbEngine = "VBEngine";
		public const string Win32Engine = "Win32Engine";
		public const string WpfEngine = "WPFEngine";
		public const string ExecutionOnly = "ExecutionOnly";
		public const string PolarionIntegration = "PolarionIntegration";
		public const string QualityCenterIntegration = "QualityCenterIntegration";
		public const string RequirementsManagement = "RequirementsManagement";
		public const string SapSolManIntegration = "SAPSolManIntegration";
		public const string TestCaseDesign = "TestCaseDesign";
		public const string ToscaCommander = "ToscaCommander";
		public const string ToscaCommanderApi = "ToscaCommanderAPI";
		public const string ToscaConnectClient = "ToscaConnectClient";
		/// <summary>
		/// The 30 in the identifier stands for 3.0 in the value, because a dot cannot appear in a
		/// C# identifier. The XML, XBrowser and Mobile entries do the same.
		/// </summary>
		public const string WebServiceEngine30 = "WebServiceEngine3.0";
		public const string XmlEngine30 = "XMLEngine3.0";
		public const string JsonEngine = "JSONEngine";
		public const string XBrowserEngine30 = "XBrowserEngine3.0";
		public const string MobileEngine30 = "MobileEngine3.0";
		public const string TboxPlatform = "TBoxPlatform";
		public const string DataIntegrity = "DataIntegrity";
		public const string DataIntegrityExecutionOnly = "DataIntegrityExecutionOnly";
		public const string DataIntegrityParallelExecution = "DataIntegrityParallelExecution";
		/// <summary>
		/// This value leaves out the Designer part of its identifier.
		/// </summary>
		public const string ToscaBIDesigner = "ToscaBI";
		public const string ToscaBIParallelExecution = "ToscaBIParallelExecution";
		public const string ToscaBIExecutionOnly = "ToscaBIExecutionOnly";
	}
}
