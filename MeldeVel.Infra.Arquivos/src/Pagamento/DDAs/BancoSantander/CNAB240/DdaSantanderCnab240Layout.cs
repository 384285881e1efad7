/*
 * Describes the Santander CNAB 240 DDA layout through the layout interfaces: a fixed code and
 * description, the country list, the layout type and one bank code added in the constructor. It
 * supplies no finalities, occurrences or occurrence statuses, because each of those three lookups
 * returns null.
 */
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSantander.CNAB240
{
    public class DdaSantanderCnab240Layout : ILayoutDePagamento, ILayoutBancario
    {
        private readonly List<string> _listaDeBanco = new List<string>();

        public DdaSantanderCnab240Layout()
        {
            _listaDeBanco.Add("033");
        }


        public string CodigoDoLayout => "DDA_Santander_CNAB240";

        public string DescricaoDoLayout => "DDA Santander CNAB 240"; 

        /// <summary>
        /// Returns the same list instance on every call, so a caller that adds to it changes this
        /// layout's bank codes for all later callers, while Paises builds a new list each time.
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
