/*
 * Describes a DDA layout in CNAB 240 format for bank code 001 in Brazil, exposing fixed
 * identifying values through the payment-layout and bank-layout interfaces. It maps no purposes or
 * occurrences: all three lookup methods return null, and PIX is reported as not implemented.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoDoBrasil
{
    public class DdaBancoDoBrasilCnab240Layout : ILayoutDePagamento, ILayoutBancario
    {
        /// <summary>
        /// CodigosDeBanco hands out this same instance on every read, so anything added to it is
        /// seen by every later caller, whereas Paises builds a fresh list each time.
        /// </summary>
        readonly List<string> _listaDeBanco = new List<string>();
        
        public string CodigoDoLayout => "DDA_BB_CNAB240";
        public string DescricaoDoLayout => "DDA Banco do Brasil 240";
        public List<string> CodigosDeBanco => _listaDeBanco;
        public List<string> Paises => new List<string>{"BR"};
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutDda.To<int>();
        public bool PixImplementado => false;

        public DdaBancoDoBrasilCnab240Layout()
        {
            _listaDeBanco.Add("001");
        }

        /// <summary>
        /// Returns null rather than an empty dictionary, as do the two methods below, so a caller
        /// that enumerates the result needs a null check.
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
