/*
 * Describes the Banco do Brasil CNAB 240 collection layout for six-position agreements. It exposes
 * fixed identifiers, the bank code, the country, six wallets and five boleto formats. Document
 * species, bank occurrences and remittance actions are not held here but passed through from a
 * TabelasDoBancoDoBrasilCnab240 instance built once in the constructor. The boleto modality is
 * read from the license-properties object assigned in the same constructor.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Convenio6
{
    public class BancoDoBrasilCob240Convenio6Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// Shared lookup tables that every Obter… method delegates to; created once per layout
        /// instance.
        /// </summary>
        private readonly TabelasDoBancoDoBrasilCnab240 _tabelasDoBancoDoBrasilCnab240;
        
        public BancoDoBrasilCob240Convenio6Layout()
        {
            _tabelasDoBancoDoBrasilCnab240 = new TabelasDoBancoDoBrasilCnab240();
            PropriedadeDaLicenca = new BancoDoBrasilCob240Convenio6PropriedadeDaLicenca();
            // Wallet 17 is the only one with Tipo "7"; the other five carry "1".
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "11", Nome = "Carteira 11 - Cobrança Simples", Tipo = "1" },
                new Carteira { Codigo = "12", Nome = "Carteira 12 - Cobrança em Unidade Variável", Tipo = "1" },
                new Carteira { Codigo = "15", Nome = "Carteira 15", Tipo = "1" },
                new Carteira { Codigo = "17", Nome = "Carteira 17 - Cobrança Simples", Tipo = "7" },
                new Carteira { Codigo = "31", Nome = "Carteira 31 - Cobrança Caucionada/Vinculada", Tipo = "1" },
                new Carteira { Codigo = "51", Nome = "Carteira 51 -  Cobrança Descontada", Tipo = "1" },
            };
            
            FormatosDeBoleto = new List<string>
            {
                "001_Boleto",
                "001_BoletoLogoBancoRecibo",
                "001_BoletoComprovanteEntrega",
                "001_BoletoLogoBancoReciboComPIX",
                "001_BoletoLogoBancoReciboComPIX_V2"
            };
        }

        public string CodigoDoLayout => "001_COB240_6";
        public string DescricaoDoLayout => "PelnoLor CNAB240 - Convênio 6 Posições - Com PIX QrCode";
        /// <summary>
        /// A new list is built on every read, so a caller that changes it does not affect later
        /// reads; Paises behaves the same way.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "001" };
        public List<string> Paises => new List<string> { "BR" };
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
       
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoDoBrasilCnab240.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoDoBrasilCnab240.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoDoBrasilCnab240.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoDoBrasilCnab240.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Forwards the value of the license object set in the constructor, which is fixed at
        /// NaoDefinido for that type.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
