/*
 * Describes the Serasa CNAB130 reciprocity layout to the rest of the program: its code,
 * description, bank code 90001, country BR, layout and movement types, default remittance file
 * name and license properties. Each list and dictionary getter builds a new collection on every
 * call, so changing a returned collection leaves the layout as it was.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130REC
{
    public class SerasaCob130LayoutRec : ILayoutDeAdminCredito
    {
        public SerasaCob130LayoutRec()
        {
            PropriedadeAdminCredito = new SerasaCobPropriedadeDaLicenca();
        }

        public string CodigoDoLayout
        {
            get { return "90001_CNAB130_Reciprocidade"; }
        }

        public string DescricaoDoLayout
        {
            get { return "Serasa Reciprocidade CNAB130"; }
        }

        public List<string> CodigosDeBanco
        {
            get { return new List<string> { "90001" }; }
        }

        public List<string> Paises
        {
            get { return new List<string> { "BR" }; }
        }

        public int TipoLayout
        {
            // Marks the layout as usable for both remittance and return files.
            get { return EnumTipoLayoutGenerico.LayoutAdminCreditoRemessaERetorno.To<int>(); }
        }

        public int TipoMovimento
        {
            get { return EnumTipoDeMovimentoGenerico.Reciprocidade.To<int>(); }
        }

        public string ArquivoDeRemessaPadrao
        {
            // A name template whose braces hold a yyyyMMdd date and two sequence numbers in N0
            // format.
            get { return "AC-Reciprocidade-{Date:yyyyMMdd}{SeqFile:N0}{SeqRem:N0}.REM"; }
        }

        public IPropriedadeAdminCredito PropriedadeAdminCredito { get; }

        public Dictionary<string, string> Bancos
        {
            get { return new Dictionary<string, string> { { "90001", "Banco Serasa" } }; }
        }
    }

}
