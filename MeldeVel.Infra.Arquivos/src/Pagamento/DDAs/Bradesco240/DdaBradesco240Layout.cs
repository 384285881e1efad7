/*
 * Describes a DDA payment layout for one bank code, giving fixed identifiers, a country list and a
 * layout type, and reporting no Pix support and no finalidade or occurrence tables.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.CNAB240.Registros;


namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Bradesco240
{
    public class DdaBradesco240Layout : ILayoutDePagamento, ILayoutBancario
    {
        readonly List<string> _listaDeBanco = new List<string>();
        public DdaBradesco240Layout()
        {
            _listaDeBanco.Add("237");
        }

        public string CodigoDoLayout { get { return "DDA_BRADESCO240"; } }

        public string DescricaoDoLayout { get { return "DDA Bradesco CNAB 240"; } }

        /// <summary>
        /// Returns the list itself, so a caller that adds or removes entries changes it for every
        /// later read on this instance.
        /// </summary>
        public List<string> CodigosDeBanco { get { return _listaDeBanco; } }

        /// <summary>
        /// Builds a new list on each read, so a caller's changes are not kept.
        /// </summary>
        public List<string> Paises { get { return new List<string> { "BR" }; } }

        public int TipoLayout { get { return EnumTipoLayoutGenerico.LayoutDda.To<int>(); } }
        
        public bool PixImplementado { get { return false; } }

        /// <summary>
        /// These three methods return null, not an empty dictionary, so callers must check for
        /// null.
        /// </summary>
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
