/*
 * Describes the Caixa DDA CNAB 240 layout to the file readers: bank code "104", country "BR", the
 * generic DDA layout type and no Pix support. It returns null for finalidades, ocorrências and
 * their situations, so callers must handle null there.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using System.Collections.Generic;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Layouts;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoCaixa
{
    public class DdaBancoCaixaCnab240Layout : ILayoutDePagamento
    {
        private readonly List<string> _listaDeBanco = new List<string>();

        public string CodigoDoLayout => "DDA_CAIXA_CNAB240";
        public string DescricaoDoLayout => "DDA Caixa 240";

        public DdaBancoCaixaCnab240Layout()
        {
            _listaDeBanco.Add("104");
        }

        /// <summary>
        /// Hands out the field's own list instance, so anything a caller adds to it stays in this
        /// layout's bank codes; Paises, by contrast, builds a new list on each read.
        /// </summary>
        public List<string> CodigosDeBanco => _listaDeBanco;
        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutDda.To<int>();

        public bool PixImplementado => false;

        public Dictionary<string, string> ObterFinalidades()
        {
            return null;
        }
        public Dictionary<string, string> ObterOcorrencias()
        {

            return null;
        }

        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            return null;
        }
    }
}
