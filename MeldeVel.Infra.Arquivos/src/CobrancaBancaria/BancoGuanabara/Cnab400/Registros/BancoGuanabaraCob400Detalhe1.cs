using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Registros
{
    /// <summary>
    /// Registro com detalhe1
    /// </summary>
    [FixedLengthRecord()]
    public class BancoGuanabaraCob400Detalhe1
    {
        /// <summary>
        /// Id detalhe
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// TipoInscricaoEmpresa
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoEmpresa;

        /// <summary>
        /// InscricaoEmpresa
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoEmpresa;

        /// <summary>
        /// Agencia sem o dígito
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Filler1
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler1;

        /// <summary>
        /// Conta com o dígito
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// Brancos1
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos1;

        /// <summary>
        /// Filler2
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler2;

        /// <summary>
        /// SeuNumero
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left)]
        public string SeuNumero;

        /// <summary>
        /// NossoNumero
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// Filler3
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left)]
        public string Filler3;

        /// <summary>
        /// NumeroDaCarteira
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaCarteira;

        /// <summary>
        /// NossoNumeroCorrespondente
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroCorrespondente;

        /// <summary>
        /// Contrato
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Contrato;

        /// <summary>
        /// CodigoOcorrencia
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        /// <summary>
        /// NumeroDoDocumento
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDoDocumento;

        /// <summary>
        /// DataVencimento
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        ///  ValorDoTitulo
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        /// <summary>
        /// BancoCobranca
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        /// <summary>
        /// AgenciaCobradora
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        /// <summary>
        /// Especie
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Especie;

        /// <summary>
        /// Aceite
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string Aceite;

        /// <summary>
        /// DataEmissao
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        /// <summary>
        /// Instrucao1
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao1;

        /// <summary>
        /// Instrucao2
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao2;

        /// <summary>
        /// ValorJurosDia
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia;

        /// <summary>
        /// DataLimiteDesconto
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        /// <summary>
        /// ValorDesconto
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        /// <summary>
        /// Filler4
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler4;

        /// <summary>
        /// ValorAbatimento
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>
        /// TipoInscricaoPagador
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        /// <summary>
        /// InscricaoPagador
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        /// <summary>
        /// NomePagador
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomePagador;

        /// <summary>
        /// ParametroMovimento
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ParametroMovimento;

        /// <summary>
        /// Filler5
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Filler5;

        /// <summary>
        /// Endereco
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left)]
        public string Endereco;

        /// <summary>
        /// Bairro
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left)]
        public string Bairro;

        /// <summary>
        /// Cep
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>
        /// Cidade
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string Cidade;

        /// <summary>
        /// Estado
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Estado;

        /// <summary>
        /// CodigoMulta
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        /// <summary>
        /// ValorOuPercentualMulta
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOuPercentualMulta;

        /// <summary>
        /// Filler6
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Filler6;

        /// <summary>
        /// Filler7
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Filler7;

        /// <summary>
        /// SequencialArquivo
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
