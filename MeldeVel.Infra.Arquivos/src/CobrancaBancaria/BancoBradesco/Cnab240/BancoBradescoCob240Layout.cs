/*
 * Describes the Bradesco CNAB240 billing layout to the rest of the system. The constructor sets
 * the carteiras and boleto formats once. The species, occurrence and remittance-action lookups go
 * straight to one TabelasDoBancoBradescoCob240 instance created with the layout.
 * ModalidadeDeBoleto reads through the license object set in the constructor, so that object has
 * to exist before the property is read.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Extensoes;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240
{
    public class BancoBradescoCob240Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// Created once per layout and shared by all four lookup methods below, each of which
        /// returns what this instance produces.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob240 _tabelasBancoBradesco;
        public BancoBradescoCob240Layout()
        {
            _tabelasBancoBradesco = new TabelasDoBancoBradescoCob240();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
            // Every carteira here has Tipo "1". Codes are two-digit strings such as "09", so the
            // leading zero is part of the code.
            Carteiras = new List<ICarteira>
            {
                new Carteira{Codigo = "02", Nome = "Cobrança Carteira 02", Tipo = "1"},
                new Carteira{Codigo = "04", Nome = "Cobrança Carteira 04", Tipo = "1"},
                new Carteira{Codigo = "09", Nome = "Cobrança Registrada", Tipo = "1"},
                new Carteira{Codigo = "12", Nome = "Cobrança Carteira 12", Tipo = "1"},
                new Carteira{Codigo = "19", Nome = "Carteira Com Registro", Tipo = "1"}
            };
            FormatosDeBoleto = new List<string>()
            {
                "237_Boleto",
                "237_BoletoComprovanteEntrega",
                "237_BoletoLogoBancoRecibo",
                "237_BoletoLogoBancoReciboComPIX",
                "237_BoletoLogoBancoReciboComPIX_V2"
            };
        }

        public string CodigoDoLayout => "237_Cnab240";


        public string DescricaoDoLayout => "Banco Bradesco CNAB240";
        /// <summary>
        /// A new list is built on each read, so a caller that changes it does not change what later
        /// callers get; the same holds for Paises.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() {"237"};

        public List<string> Paises => new List<string>() {"BR"};

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoBradesco.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoBradesco.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoBradesco.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoBradesco.ObterEspeciesDeDocumentos();
        }


        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
