/*
 * Describes the result of one credit score query as plain data. A root object holds scalar score
 * fields, one list for each section (protests, debts, recent queries, CNAE entries, contacts,
 * addresses, partners, companies and work history) and one registration object. No type here has
 * any behaviour beyond its constructor; the types only carry values that other code sets.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito
{
    public class AnaliseCreditoScore
    {
        /// <summary>
        /// All nine lists start empty, so callers can add to them or iterate them without null
        /// checks. DadosCadastro is not created here and stays null until it is assigned.
        /// </summary>
        public AnaliseCreditoScore()
        {
            Protestos = new List<AnaliseCreditoScoreProtesto>();
            Debitos = new List<AnaliseCreditoScoreDebito>();
            UltimasConsultas = new List<AnaliseCreditoScoreConsulta>();
            Cnaes = new List<AnaliseCreditoScoreCnae>();
            Contatos = new List<AnaliseCreditoScoreContato>();
            Enderecos = new List<AnaliseCreditoScoreEndereco>();
            Socios = new List<AnaliseCreditoScoreSocio>();
            Empresas = new List<AnaliseCreditoScoreEmpresa>();
            HistoricosProfissional = new List<AnaliseCreditoScoreHistoricoProfissional>();
        }

        /// <summary>
        /// DataConsulta is a non-nullable DateTime, so it reads as DateTime.MinValue while unset.
        /// DataFundacao and the dates in the section types are nullable and can stay empty.
        /// </summary>
        public DateTime DataConsulta { get; set; }
        public string Produto { get; set; }
        public string Funcionalidade { get; set; }
        public int Pontos { get; set; }
        public string ParceiroCodigo { get; set; }
        public string ParceiroDocumento { get; set; }
        public string ParceiroNome { get; set; }
        public string Protocolo { get; set; }
        public string Classe { get; set; }
        /// <summary>
        /// Risco and RiscoDescricao are set separately, and nothing here keeps the text in step
        /// with the enum value.
        /// </summary>
        public Enums.TipoRiscoCreditoEnum Risco { get; set; }
        public string Mensagem { get; set; }
        /// <summary>
        /// RendaPresumida is a decimal here, while RendaEstimada in the work-history entries is
        /// stored as text.
        /// </summary>
        public decimal RendaPresumida { get; set; }
        public bool Acoes { get; set; }
        public DateTime? DataFundacao { get; set; }
        /// <summary>
        /// PessoaFisica is a flag of its own and is not derived from which document fields of
        /// DadosCadastro are filled.
        /// </summary>
        public bool PessoaFisica { get; set; }
        public string RiscoDescricao { get; set; }
        public List<AnaliseCreditoScoreProtesto> Protestos { get; set; }
        public List<AnaliseCreditoScoreDebito> Debitos { get; set; }
        public List<AnaliseCreditoScoreConsulta> UltimasConsultas { get; set; }
        public AnaliseCreditoScoreCadastro DadosCadastro { get; set; }
        public List<AnaliseCreditoScoreCnae> Cnaes { get; set; }
        public List<AnaliseCreditoScoreContato> Contatos { get; set; }
        public List<AnaliseCreditoScoreEndereco> Enderecos { get; set; }
        public List<AnaliseCreditoScoreSocio> Socios { get; set; }
        public List<AnaliseCreditoScoreEmpresa> Empresas { get; set; }
        public List<AnaliseCreditoScoreHistoricoProfissional> HistoricosProfissional { get; set; }
        public string JsonDeRetorno { get; set; }
    }

    /// <summary>
    /// Registration data with fields for a company (Cnpj, RazaoSocial, NaturezaJuridica,
    /// DataAbertura) and for a person (Cpf, Nome, DataNascimento, NomeMae and related fields).
    /// Fields that are not set keep their defaults: null for strings and nullable dates, and zero
    /// for Idade and QuantidadeFuncionarios.
    /// </summary>
    public class AnaliseCreditoScoreCadastro
    {
        public string NaturezaJuridica { get; set; }
        public string Site { get; set; }
        public bool Rejeitar { get; set; }
        public string NomeFantasia { get; set; }
        public int QuantidadeFuncionarios { get; set; }
        public string PorteEmpresa { get; set; }
        public string SituacaoCadastral { get; set; }
        public DateTime? DataSituacaoCadastral { get; set; }
        public string Cnpj { get; set; }
        public string RazaoSocial { get; set; }
        public DateTime? DataAbertura { get; set; }
        public string Cpf { get; set; }
        public string Nome { get; set; }
        public string Sexo { get; set; }
        public DateTime? DataNascimento { get; set; }
        /// <summary>
        /// Idade is stored as it is given and is not computed from DataNascimento.
        /// </summary>
        public int Idade { get; set; }
        public bool ObitoProvavel { get; set; }
        public string Signo { get; set; }
        public string Rg { get; set; }
        public string UfRg { get; set; }
        public string NomeMae { get; set; }
        public string CpfMae { get; set; }
        public DateTime? DataNascimentoMae { get; set; }
        public bool Ppe { get; set; }
    }

    /// <summary>
    /// One CNAE entry. Nothing here stops several entries in the same list from setting Principal.
    /// </summary>
    public class AnaliseCreditoScoreCnae
    {
        public bool Principal { get; set; }
        public string Cnae { get; set; }
        public string Grupo { get; set; }
        public string SubGrupo { get; set; }
        public string Descricao { get; set; }
    }

    public class AnaliseCreditoScoreConsulta
    {
        public DateTime? DataOcorrencia { get; set; }
        public string Consultante { get; set; }
    }

    /// <summary>
    /// One contact entry. Tipo is an enum, Numero and Email are separate fields, and UltimoContato
    /// is stored as text rather than as a date.
    /// </summary>
    public class AnaliseCreditoScoreContato
    {
        public Enums.TipoContatoEnum Tipo { get; set; }
        public string Numero { get; set; }
        public string Relacao { get; set; }
        public bool NaoPerturbe { get; set; }
        public string UltimoContato { get; set; }
        public bool WhatsApp { get; set; }
        public string Email { get; set; }
    }

    /// <summary>
    /// One debt entry. Valor is a decimal, so amounts keep exact cents, and both dates are
    /// nullable.
    /// </summary>
    public class AnaliseCreditoScoreDebito
    {
        public string Contrato { get; set; }
        public string TipoDebito { get; set; }
        public DateTime? DataInclusao { get; set; }
        public DateTime? DataVencimento { get; set; }
        public decimal Valor { get; set; }
        public string Uf { get; set; }
        public string Cidade { get; set; }
        public string Credor { get; set; }
    }
    
    public class AnaliseCreditoScoreEmpresa
    {
        public string Cnpj { get; set; }
        public string RazaoSocial { get; set; }
        public string Cargo { get; set; }
        public DateTime? DataEntrada { get; set; }
    }

    /// <summary>
    /// Every field of an address entry is a string, including Cep, Latitude and Longitude, so
    /// values keep their leading zeros and formatting as received.
    /// </summary>
    public class AnaliseCreditoScoreEndereco
    {
        public string TipoLogradouro { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string Uf { get; set; }
        public string Cep { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
    }

    public class AnaliseCreditoScoreHistoricoProfissional
    {
        public string Cnpj { get; set; }
        public string RazaoSocial { get; set; }
        public string Setor { get; set; }
        public string CboDescricao { get; set; }
        public string FaixaSalarial { get; set; }
        public string RendaEstimada { get; set; }
    }

    /// <summary>
    /// One protest entry, with a nullable date and a decimal amount.
    /// </summary>
    public class AnaliseCreditoScoreProtesto
    {
        public DateTime? Data { get; set; }
        public string Uf { get; set; }
        public string Cidade { get; set; }
        public string Cartorio { get; set; }
        public decimal Valor { get; set; }
    }

    /// <summary>
    /// A partner entry has one text field for the document, one for the name and a nullable entry
    /// date.
    /// </summary>
    public class AnaliseCreditoScoreSocio
    {
        public string Documento { get; set; }
        public string NomeOuRazaoSocial { get; set; }
        public DateTime? DataEntrada { get; set; }
    }
}
