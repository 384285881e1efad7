namespace MeldeVel.Infra.Conciliacao.WebServices.Properties {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		public static Settings Default {
			get {
				return defaultInstance;
			}
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("https://reconciliation.braspag.com.br/WebServices/ReconciliationFilesWebServi" +
			"ce.asmx")]
		[global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
		public string MeldeVel_Infra_Conciliacao_WebServices_WebServiceSoaBraspag_ReconciliationFilesWebService {
			get {
				return ((string)(this["MeldeVel_Infra_Conciliacao_WebServices_WebServiceSoaBraspag_ReconciliationFilesWebService"]));
			}
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("https://www.rendimentonline.com.br/Servicos/GerenciadorOperacoes.svc")]
		[global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
		public string MeldeVel_Infra_Conciliacao_WebServices_BancoRendimentoCartao_GerenciadorOperacoes {
			get {
				return ((string)(this["MeldeVel_Infra_Conciliacao_WebServices_BancoRendimentoCartao_GerenciadorOperacoes"]));
			}
		}
	}
}
