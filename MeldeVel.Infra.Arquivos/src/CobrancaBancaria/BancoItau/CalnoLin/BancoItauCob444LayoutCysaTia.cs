/*
 * Describes one remittance layout for collection files by joining fixed identifiers with tables
 * held by another object. The constructor builds a TabelasDoBancoItau instance, the
 * license-property object and the fixed lists of wallets and boleto formats. After that, each
 * Obter… method passes its call to that tables instance and returns what it gives back.
 * ModalidadeDeBoleto is not stored here; it is read through PropriedadeDaLicenca, so it follows
 * whatever that object reports.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CalnoLin
{
    /// <summary>
    /// Layout para o GALTAVEX Trust (FDIC) utilizando código de correspondente do Banco Itaú.
    /// </summary>
    public class BancoItauCob444LayoutCysaTia : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Built once per layout instance; it is the single source for all four lookup methods
        /// below.
        /// </summary>
        private readonly TabelasDoBancoItau _tabelasBancoItau;
        public BancoItauCob444LayoutCysaTia()
        {
            _tabelasBancoItau = new TabelasDoBancoItau();
            PropriedadeDaLicenca = new BancoItauCob400PropriedadeDaLicencaCysaTia();
            // Four wallets with codes "109" to "112", all with Tipo "I". The property has no
            // setter, but the list itself can still be changed in place by whoever holds it.
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "109", Nome = "109 - GALTAVEX TRUST Correspondente Itau", Tipo = "I" },
                new Carteira { Codigo = "110", Nome = "110 - GALTAVEX TRUST Correspondente Itau", Tipo = "I" },
                new Carteira { Codigo = "111", Nome = "111 - GALTAVEX TRUST Correspondente Itau", Tipo = "I" },
                new Carteira { Codigo = "112", Nome = "112 - GALTAVEX TRUST Correspondente Itau", Tipo = "I" },
            };

            // Format keys offered for printing; they share the "341_" prefix with CodigoDoLayout.
            FormatosDeBoleto = new List<string>
            {
                "341_Boleto",
                "341_BoletoComprovanteEntrega",
                "341_BoletoLogoBancoRecibo"
            };
        }

        public string CodigoDoLayout => "341_CNAB444_GALTAVEX";
        public string DescricaoDoLayout => "Banco GALTAVEX Trust FDIC CNAB444 como Correspondente Itau";
        /// <summary>
        /// Each read of CodigosDeBanco and Paises builds a new list, so a change a caller makes to
        /// the returned list is not seen on the next read.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "341" };
        public List<string> Paises => new List<string> { "BR" };
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoItau.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoItau.OcorrenciaBancarias();
        }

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
        /// Passes through to the license object, which sets the value in its own constructor; with
        /// the object created here, that value is NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
