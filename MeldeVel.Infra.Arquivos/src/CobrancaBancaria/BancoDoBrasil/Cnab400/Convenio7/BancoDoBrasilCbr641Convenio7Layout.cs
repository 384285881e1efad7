/*
 * Describes the Banco do Brasil CBR641 collection layout with a 7-position convênio, the entry the
 * program uses to offer this layout and its portfolios, boleto formats and lookup tables. The
 * constructor builds the shared tables object, the license properties and the fixed lists once per
 * instance. The four Obter methods pass straight to that tables object, so their contents come
 * from the shared Banco do Brasil CNAB 400 tables rather than from this class. ModalidadeDeBoleto
 * is read from the license properties on each access.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio7
{
    public class BancoDoBrasilCbr641Convenio7Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// Created once in the constructor and shared by every Obter method; it is the only source
        /// of species, occurrence and remittance-action tables here.
        /// </summary>
        private readonly TabelasDoBancoDoBrasilCnab400 _tabelasDoBancoDoBrasilCnab400;

        public BancoDoBrasilCbr641Convenio7Layout()
        {
            _tabelasDoBancoDoBrasilCnab400 = new TabelasDoBancoDoBrasilCnab400();
            PropriedadeDaLicenca = new BancoDoBrasilCbr641Convenio7PropriedadeDaLicenca();
            // Every portfolio gets Tipo "1". The list is built once per instance; the property has
            // no setter but the list itself is mutable, so a caller's Add or Remove changes what
            // later callers of this instance see.
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "11", Nome = "Carteira 11 - Cobrança Simples", Tipo = "1" },
                new Carteira { Codigo = "12", Nome = "Carteira 12 - Cobrança em Unidade Variável", Tipo = "1" },
                new Carteira { Codigo = "15", Nome = "Carteira 15", Tipo = "1" },
                new Carteira { Codigo = "17", Nome = "Carteira 17 - Cobrança Simples", Tipo = "1" },
                new Carteira { Codigo = "31", Nome = "Carteira 31 - Cobrança Caucionada/Vinculada", Tipo = "1" },
                new Carteira { Codigo = "51", Nome = "Carteira 51 -  Cobrança Descontada", Tipo = "1" }
            };

            FormatosDeBoleto = new List<string>()
            {
                "001_Boleto",
                "001_BoletoLogoBancoRecibo",
                "001_BoletoComprovanteEntrega",
                "001_BoletoLogoBancoReciboComPIX",
                "001_BoletoLogoBancoReciboComPIX_V2",
            };
        }

        public string CodigoDoLayout => "001_CBR641";

        public string DescricaoDoLayout => "PelnoLor CBR641 - Convênio 7 Posições - Com PIX QrCode";

        /// <summary>
        /// A new list is built on every read, so changes a caller makes to the returned list are
        /// lost on the next access, unlike Carteiras and FormatosDeBoleto.
        /// </summary>
        public List<string> CodigosDeBanco =>
            new List<string>()
            {
                "001"
            };

        public List<string> Paises =>
            new List<string>()
            {
                "BR"
            };

        /// <summary>
        /// Computed on each access by converting the enum member to its integer value through the
        /// To extension.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoDoBrasilCnab400.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoDoBrasilCnab400.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoDoBrasilCnab400.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoDoBrasilCnab400.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// PropriedadeDaLicenca is always the CBR641 Convenio7 type set in the constructor, whose
        /// get-only ModalidadeDeBoleto is fixed to NaoDefinido, so this layout reports NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
