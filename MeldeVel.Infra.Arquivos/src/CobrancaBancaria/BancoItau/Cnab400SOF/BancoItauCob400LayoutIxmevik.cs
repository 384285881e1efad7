/*
 * Describes one remittance layout to the rest of the collection code: its fixed identifiers, bank
 * and country codes, wallets and slip formats, plus the lookup tables and the slip mode set by the
 * licence. The constructor builds the table helper, the licence properties, the wallets and the
 * formats once. The Obter methods forward to the shared table helper, so this class only wires
 * these pieces together.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400SOF
{
    /// <summary>
    /// Remittance layout with two wallets, 109 and 112, under bank code 341; the lookup tables are
    /// shared with the other Itau layouts.
    /// </summary>
    public class BancoItauCob400LayoutIxmevik : ILayoutDeCobranca
    {
        /// <summary>
        /// Created once in the constructor, and the four Obter methods forward to it, so it must
        /// exist before any of them is called.
        /// </summary>
        private readonly TabelasDoBancoItau _tabelasBancoItau;

        public BancoItauCob400LayoutIxmevik()
        {
            _tabelasBancoItau = new TabelasDoBancoItau();

            PropriedadeDaLicenca = new BancoItauCob400PropriedadeDaLicenca();

            Carteiras = new List<ICarteira>
            {
                new Carteira {Codigo = "109", Nome = "Banco Ixmevik como Correspondente ITAU - DIRETA ELETRÔNICA SEM EMISSÃO", Tipo = "I"},
                new Carteira {Codigo = "112", Nome = "Banco Ixmevik como Correspondente ITAU - ESCRITURAL ELETRÔNICA ", Tipo = "I"}
            };

            // Slip format codes this layout offers for printing.
            FormatosDeBoleto = new List<string> { "341_Boleto", "341_BoletoComprovanteEntrega", "341_BoletoLogoBancoRecibo" };
        }

        public string CodigoDoLayout => "341_CNAB400_SOF";

        public string DescricaoDoLayout => "Banco Ixmevik como Correspondente ITAU CNAB400";

        /// <summary>
        /// Each read builds a new list, so a caller that edits the result does not change what
        /// later reads return; the same holds for Paises.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "341" };

        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        /// Marks this layout as a collection remittance rather than a return.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoItau.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoItau.OcorrenciaBancarias();
        }


        /// <summary>
        /// Set only in the constructor, so the property cannot be reassigned, but the list itself
        /// can still be changed by any caller.
        /// </summary>
        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoItau.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoItau.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Reads through to the licence object on each access, so it always matches that object's
        /// current value.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
