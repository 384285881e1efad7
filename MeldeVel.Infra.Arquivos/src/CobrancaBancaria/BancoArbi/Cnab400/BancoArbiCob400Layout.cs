/*
 * Describes the bank 213 CNAB400 billing layout: its fixed codes and names, the bank and country
 * lists, two wallets and the boleto formats offered. Lookups for document species, bank
 * occurrences and remittance actions are passed straight to a TabelasDoBancoArbi built in the
 * constructor. The boleto modality is read from the BancoArbiCob400PropriedadeDaLicenca the
 * constructor also creates, so both objects live as long as the layout.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoArbi.Cnab400
{
    public class BancoArbiCob400Layout : ILayoutDeCobranca
    {
        private readonly TabelasDoBancoArbi _tabelasDoBancoItau;

        public BancoArbiCob400Layout()
        {
            _tabelasDoBancoItau = new TabelasDoBancoArbi();
            PropriedadeDaLicenca = new BancoArbiCob400PropriedadeDaLicenca();
            // The remittance writer sends the account wallet's Tipo, not its Codigo, in the detail
            // Carteira field, so an account on wallet 121 goes out as "6" and one on wallet 110 as
            // "D".
            Carteiras = new List<ICarteira>()
            {
                 new Carteira{Codigo = "121", Nome = "Carteira 121 (Cobrança Expressa)", Tipo = "6"}, 
                 new Carteira{Codigo = "110", Nome = "Carteira 110", Tipo="D" },
            };
            FormatosDeBoleto = new List<string> { "213_Boleto", "213_BoletoComprovanteEntrega" };

        }

        public string CodigoDoLayout => "213_Cnab400";
        public string DescricaoDoLayout => "Banco ARBI CNAB400";
        /// <summary>
        /// Expression-bodied, so each read returns a new list, and adding to it changes nothing on
        /// the layout.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "213" };
        public List<string> Paises => new List<string> { "BR" };
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoItau.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoItau.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoItau.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoItau.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Taken from the license properties, which set NaoDefinido in their constructor and expose
        /// no setter.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
