/*
 * Describes a Banco do Brasil CNAB240 billing-remittance layout for four-digit agreements. The
 * constructor fills fixed wallet and slip-format lists and creates a license-property object.
 * Constant properties give the layout code, the bank code "001" and the country. The lookup
 * methods pass each request to one TabelasDoBancoDoBrasilCnab240 instance, also created in the
 * constructor. The slip modality is read through the license-property object.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Convenio4
{
    public class BancoDoBrasilCob240Convenio4Layout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Shared by the four lookup methods; each returns what the tables object gives, with no
        /// filtering here.
        /// </summary>
        private readonly TabelasDoBancoDoBrasilCnab240 _tabelasDoBancoDoBrasilCnab240;
        
        public BancoDoBrasilCob240Convenio4Layout()
        {
            _tabelasDoBancoDoBrasilCnab240 = new TabelasDoBancoDoBrasilCnab240();
            PropriedadeDaLicenca = new BancoDoBrasilCob240Convenio4PropriedadeDaLicenca();
            // Wallet codes are unique, and only wallet 17 has Tipo "7"; the other five share Tipo
            // "1".
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "11", Nome = "Carteira 11 - Cobrança Simples", Tipo = "1" },   
                new Carteira { Codigo = "12", Nome = "Carteira 12 - Cobrança em Unidade Variável", Tipo = "1" },
                new Carteira { Codigo = "15", Nome = "Carteira 15", Tipo = "1" },
                new Carteira { Codigo = "17", Nome = "Carteira 17 - Cobrança Simples", Tipo = "7" },
                new Carteira { Codigo = "31", Nome = "Carteira 31 - Cobrança Caucionada/Vinculada", Tipo = "1" },
                new Carteira { Codigo = "51", Nome = "Carteira 51 -  Cobrança Descontada", Tipo = "1" }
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

        public string CodigoDoLayout => "001_COB240_4";
        public string DescricaoDoLayout => "PelnoLor CNAB240 - Convênio 4 Posições - Com PIX QrCode";
        public List<string> CodigosDeBanco => new List<string> { "001" };
        public List<string> Paises => new List<string> { "BR" };
        /// <summary>
        /// Converts the generic layout enum member to int through the To&lt;int&gt; extension, so
        /// this layout reports itself as a remittance billing layout.
        /// </summary>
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
        /// Reads through to the license object, whose get-only property is set to NaoDefinido in
        /// its constructor, so this always returns NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
