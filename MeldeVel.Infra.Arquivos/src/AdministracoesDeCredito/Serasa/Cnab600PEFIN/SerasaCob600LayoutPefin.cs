/*
 * Describes the Serasa PEFIN CNAB600 layout: its code, description, bank code "90001", country
 * "BR", the PEFIN collection movement type, and use for both remittance and return.
 * RemessaSerasaCob600Pefin and RetornoSerasaCob600Pefin each assign a new instance of it in their
 * constructors.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab600PEFIN
{
    public class SerasaCob600LayoutPefin : ILayoutDeAdminCredito, ILayoutBancario
    {
        public SerasaCob600LayoutPefin()
        {
            // Created once per layout instance and exposed through a get-only property.
            PropriedadeAdminCredito = new SerasaCobPropriedadeDaLicenca();
        }

        public string CodigoDoLayout => "90001_CNAB600_PEFIN";

        public string DescricaoDoLayout => "Serasa PEFIN CNAB600";

        /// <summary>
        /// Each read builds a new list, so changes made by a caller are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "90001" };

        public List<string> Paises => new List<string>() { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutAdminCreditoRemessaERetorno.To<int>();

        public int TipoMovimento => EnumTipoDeMovimentoGenerico.CobrancaPefin.To<int>();

        public string ArquivoDeRemessaPadrao => "AC-PEFIN-{Date:yyyyMMdd}{SeqFile:N0}{SeqRem:N0}.REM";

        public IPropriedadeAdminCredito PropriedadeAdminCredito { get; }

        /// <summary>
        /// Each read builds a new dictionary mapping the single bank code to its name.
        /// </summary>
        public Dictionary<string, string> Bancos => new Dictionary<string, string>
        {
            ["90001"] = "Banco Serasa"
        };
    }
}
