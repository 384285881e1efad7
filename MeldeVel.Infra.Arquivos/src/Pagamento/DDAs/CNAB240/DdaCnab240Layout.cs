/*
 * Describes the CNAB 240 DDA file layout to the layout registry. It gives a fixed code and
 * description, the bank codes it accepts, the single country BR and the generic DDA layout type,
 * and marks PIX as not implemented. The constructor fills the bank code list once, and every read
 * hands out that same list.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.CNAB240
{
    public class DdaCnab240Layout : ILayoutDePagamento
    {
        /// <summary>
        /// Backs CodigosDeBanco. The getter returns this list itself, so a caller that adds or
        /// removes codes changes it for every later read on this instance.
        /// </summary>
        readonly List<String> _listaDeBanco = new List<string>();

        public DdaCnab240Layout()
        {
            _listaDeBanco.Add("341");
            _listaDeBanco.Add("041");
            _listaDeBanco.Add("084");
            _listaDeBanco.Add("422");
            _listaDeBanco.Add("745");
            _listaDeBanco.Add("756");
            _listaDeBanco.Add("456");
        }

        public string CodigoDoLayout
        {
            get { return "DDA_CNAB240"; }
        }
        public string DescricaoDoLayout
        {
            get { return "DDA Padrão CNAB 240"; }
        }
        public List<string> CodigosDeBanco
        {
            get { return _listaDeBanco; }
        }
        public List<string> Paises
        {
            get { return new List<string> { "BR" }; }
        }
        public int TipoLayout
        {
            get { return EnumTipoLayoutGenerico.LayoutDda.To<int>(); }
        }
        public bool PixImplementado
        {
            get { return false; }
        }
        /// <summary>
        /// All three lookups return null rather than an empty dictionary, so callers must check for
        /// null before reading finalities, occurrences or their situations.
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
