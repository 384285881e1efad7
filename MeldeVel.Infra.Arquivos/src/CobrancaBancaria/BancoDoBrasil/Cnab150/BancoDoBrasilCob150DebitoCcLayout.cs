/*
 * Describes the Banco do Brasil Febraban 150 automatic-debit layout: its code, description, bank
 * code, country, boleto formats and six accepted carteiras. Code tables for remittance actions,
 * document species and their abbreviations, and bank occurrences come from one
 * TabelasDoBancoDoBrasilCob150 instance made in the constructor. The boleto modality is read
 * through the license-properties object made alongside it.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab150
{
    public class BancoDoBrasilCob150DebitoCcLayout : ILayoutDeCobranca, ILayoutBancario
    {
        private readonly TabelasDoBancoDoBrasilCob150 _tabelasDoBancoDoBrasilCnab150;

        public BancoDoBrasilCob150DebitoCcLayout()
        {
            _tabelasDoBancoDoBrasilCnab150 = new TabelasDoBancoDoBrasilCob150();
            PropriedadeDaLicenca = new BancoDoBrasilCob150PropriedadeDaLicenca();
            // All six carteiras share Tipo "1". This list is built once and handed out as the same
            // mutable instance.
            Carteiras = new List<ICarteira>
            {
                new Carteira() { Codigo = "11", Nome = "Carteira 11 - Cobrança Simples", Tipo = "1" },
                new Carteira() { Codigo = "12", Nome = "Carteira 12 - Cobrança em Unidade Variável", Tipo = "1" },
                new Carteira() { Codigo = "15", Nome = "Carteira 15" , Tipo = "1"},
                new Carteira() { Codigo = "17", Nome = "Carteira 17 - Cobrança Simples", Tipo = "1" },
                new Carteira() { Codigo = "31", Nome = "Carteira 31 - Cobrança Caucionada/Vinculada", Tipo = "1" },
                new Carteira() { Codigo = "51", Nome = "Carteira 51 -  Cobrança Descontada", Tipo = "1" }
            };

            FormatosDeBoleto = new List<string>
            {
                "001_Boleto",
                "001_BoletoLogoBancoRecibo"
            };
        }

        public string CodigoDoLayout => "001_DebitoCC150";
        public string DescricaoDoLayout => "Layout de Cobrança Débito Automático - Febraban 150";
        /// <summary>
        /// CodigosDeBanco and Paises build a new list on every access, so changes a caller makes to
        /// them are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "001" };
        public List<string> Paises => new List<string> { "BR" };
        public List<string> FormatosDeBoleto { get; }
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessaERetorno.To<int>();
        /// <summary>
        /// Takes its value from PropriedadeDaLicenca; with BancoDoBrasilCob150PropriedadeDaLicenca
        /// this is NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoDoBrasilCnab150.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoDoBrasilCnab150.ObterEspeciesDeDocumentos();
        }

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoDoBrasilCnab150.ObterSiglaEspeciesDeDocumentos();
        }

        /// <summary>
        /// Returns whatever list the tables object builds.
        /// </summary>
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            var ocorrenciaBancaria = _tabelasDoBancoDoBrasilCnab150.OcorrenciaBancarias();

            return ocorrenciaBancaria;
        }
    }
}
