/*
 * Describes the Tribanco CNAB 240 DDA layout for bank 634 and country BR; DDA_TRIBANCO240 is the
 * value a DdaArquivo's LayoutDePagamento must hold to select it.
 */
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Tribanco240
{
    public class DdaTribanco240Layout : ILayoutDePagamento, ILayoutBancario
    {
        private readonly List<string> _listaDeBanco = new List<string>();

        public DdaTribanco240Layout()
        {
            _listaDeBanco.Add("634");
        }

        public string CodigoDoLayout => "DDA_TRIBANCO240";
        public string DescricaoDoLayout => "DDA Tribanco CNAB 240";

        /// <summary>
        /// The list instance itself is returned, so a caller that adds to it changes it for every
        /// later caller of this object.
        /// </summary>
        public List<string> CodigosDeBanco =>  _listaDeBanco;

        public List<string> Paises => new List<string>() { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutDda.To<int>();

        public bool PixImplementado => false;

        /// <summary>
        /// Finalidades, ocorrências and their situations are not provided: all three getters return
        /// null, and callers must allow for that.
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
