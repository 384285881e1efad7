using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks.LayoutCustom
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class LayoutHtmlCustom
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal LayoutHtmlCustom() { }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager resourceMan = new ResourceManager("MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks.LayoutCustom.LayoutHtmlCustom", typeof(LayoutHtmlCustom).Assembly);
                    LayoutHtmlCustom.resourceMan = resourceMan;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        internal static string CarnetReciboLateralDireitaPersonalizado => ResourceManager.GetString("CarnetReciboLateralDireitaPersonalizado", resourceCulture);

        internal static string CarnetReciboLateralEsquerdaPersonalizado => ResourceManager.GetString("CarnetReciboLateralEsquerdaPersonalizado", resourceCulture);

        internal static string CarnetReciboTopoPersonalizado => ResourceManager.GetString("CarnetReciboTopoPersonalizado", resourceCulture);

        internal static string InvertidoEnderecadoVersoReciboPersonalizado => ResourceManager.GetString("InvertidoEnderecadoVersoReciboPersonalizado", resourceCulture);

        internal static string InvertidoReciboPersonalizado => ResourceManager.GetString("InvertidoReciboPersonalizado", resourceCulture);

        internal static string InvertidoVersoPersonalizado => ResourceManager.GetString("InvertidoVersoPersonalizado", resourceCulture);

        internal static string InvertidoVersoPersonalizadoReciboPersonalizado => ResourceManager.GetString("InvertidoVersoPersonalizadoReciboPersonalizado", resourceCulture);

        internal static string PadraoEnderecadoVersoReciboPersonalizado => ResourceManager.GetString("PadraoEnderecadoVersoReciboPersonalizado", resourceCulture);

        internal static string PadraoReciboPersonalizado => ResourceManager.GetString("PadraoReciboPersonalizado", resourceCulture);

        internal static string PadraoVersoPersonalizado => ResourceManager.GetString("PadraoVersoPersonalizado", resourceCulture);

        internal static string PadraoVersoPersonalizadoReciboPersonalizado => ResourceManager.GetString("PadraoVersoPersonalizadoReciboPersonalizado", resourceCulture);

        internal static string ReciboLateralEsquerdaPersonalizado => ResourceManager.GetString("ReciboLateralEsquerdaPersonalizado", resourceCulture);

        internal static string ReciboPersonalizado => ResourceManager.GetString("ReciboPersonalizado", resourceCulture);
    }
}
