/*
 * Registers a CNAB 240 DDA layout for one bank code, 748, with fixed identifiers, a Brazil-only
 * country list and the generic DDA layout type, all exposed through the payment and banking layout
 * interfaces.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSicredi
{
    public class DdaSicrediCnab240Layout : ILayoutDePagamento, ILayoutBancario
    {
        /// <summary>
        /// Filled once by the constructor; CodigosDeBanco returns this same instance, so a caller
        /// that edits the returned list changes it for this layout.
        /// </summary>
        private readonly List<string> _listaDeBanco = new List<string>();

        public DdaSicrediCnab240Layout()
        {
            _listaDeBanco.Add("748");
        }

        /// <summary>
        /// A new list is built on each read, so a caller's edits are not kept.
        /// </summary>
        public List<string> Paises => new List<string> { "BR" };

        public string CodigoDoLayout => "DDA_SICREDI240";

        public string DescricaoDoLayout => "DDA Banco Sicredi CNAB 240";

        public List<string> CodigosDeBanco => _listaDeBanco;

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
