/*
 * Describes one collection layout for bank 001: fixed identifiers, six carteiras and five boleto
 * format names built once in the constructor, and four lookup tables fetched on each call from a
 * TabelasDoBancoDoBrasilCnab240 instance the layout owns. Labels, masks and ModalidadeDeBoleto
 * come from the license-property object that the constructor also creates.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Convenio7
{
    public class BancoDoBrasilCob240Convenio7Layout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Created once per layout. The four lookup methods only forward to it, so the table
        /// contents are defined there, not here.
        /// </summary>
        private readonly TabelasDoBancoDoBrasilCnab240 _tabelasDoBancoDoBrasilCnab240;
        public BancoDoBrasilCob240Convenio7Layout()
        {
            _tabelasDoBancoDoBrasilCnab240 = new TabelasDoBancoDoBrasilCnab240();
            PropriedadeDaLicenca = new BancoDoBrasilCob240Convenio7PropriedadeDaLicenca();
            // Carteira 17 is the only entry with Tipo "7"; the other five use "1". This list, like
            // FormatosDeBoleto, is one object for the layout's whole life, so edits made by a
            // caller persist for this instance.
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo="11", Nome = "Carteira 11 - Cobrança Simples", Tipo = "1" },
                new Carteira { Codigo="12", Nome = "Carteira 12 - Cobrança em Unidade Variável", Tipo = "1" },
                new Carteira { Codigo="15", Nome = "Carteira 15", Tipo = "1" },
                new Carteira { Codigo="17", Nome = "Carteira 17 - Cobrança Simples", Tipo = "7" },
                new Carteira { Codigo="31", Nome = "Carteira 31 - Cobrança Caucionada/Vinculada", Tipo = "1" },
                new Carteira { Codigo="51", Nome = "Carteira 51 -  Cobrança Descontada", Tipo = "1" }
            };

            FormatosDeBoleto = new List<string>
            {
                "001_Boleto",
                "001_BoletoLogoBancoRecibo",
                "001_BoletoComprovanteEntrega",
                "001_BoletoLogoBancoReciboComPIX",
                "001_BoletoLogoBancoReciboComPIX_V2",
            };
        }

        public string CodigoDoLayout => "001_COB240_7";
        public string DescricaoDoLayout => "PelnoLor CNAB240 - Convênio 7 Posições - Com PIX QrCode";
        /// <summary>
        /// A new list is built on every read, so edits made by a caller are not kept; Paises
        /// behaves the same way.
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
        /// Always NaoDefinido here, because the license object sets it once in its constructor and
        /// has no setter for it.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
