/*
 * Declares the metadata of the Serasa CNAB130 conciliation layout, which both
 * RemessaSerasaCob130Conc and RetornoSerasaCob130Conc use: its code and description, the single
 * bank code 90001, the country, the layout and movement types, and a default send file name
 * template.
 */
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130CON
{
    public class SerasaCob130LayoutConc : ILayoutDeAdminCredito
    {
        public string CodigoDoLayout => "90001_CNAB130_Conciliação";
        public string DescricaoDoLayout => "Serasa Conciliação CNAB130";

        /// <summary>
        /// Each read builds a new list, so changes a caller makes do not reach later reads.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "90001" };
        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutAdminCreditoRemessaERetorno.To<int>();
        public int TipoMovimento => EnumTipoDeMovimentoGenerico.Conciliacao.To<int>();
        public string ArquivoDeRemessaPadrao => "AC-Conciliação-{Date:yyyyMMdd}{SeqFile:N0}{SeqRem:N0}.REM";
        public IPropriedadeAdminCredito PropriedadeAdminCredito { get;}

        public SerasaCob130LayoutConc()
        {
            PropriedadeAdminCredito = new SerasaCobPropriedadeDaLicenca();
        }
        public Dictionary<string, string> Bancos => new Dictionary<string, string>
        {
            ["90001"] = "Banco Serasa"
        };
    }
}
