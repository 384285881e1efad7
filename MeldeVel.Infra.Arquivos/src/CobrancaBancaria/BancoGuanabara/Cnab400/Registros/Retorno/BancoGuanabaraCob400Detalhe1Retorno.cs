using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Registro com detalhe1
    /// </summary>
    [FixedLengthRecord()]
    public class BancoGuanabaraCob400Detalhe1Retorno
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
        public string TipoInscricaoEmpresa;

        /// <summary>
        /// InscricaoEmpresa
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoEmpresa;

        /// <summary>
        /// Agencia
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
        /// Conta
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// Filler2
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left)]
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
        [FieldFixedLength(8)]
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
        /// BancoCobranca
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        /// <summary>
        /// Filler4
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left)]
        public string Filler4;

        /// <summary>
        /// CodigoOcorrencia
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        /// <summary>
        /// DataDaOcorrencia
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataDaOcorrencia;

        /// <summary>
        /// NumeroDoDocumento
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDoDocumento;

        /// <summary>
        /// Filler5
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler5;

        /// <summary>
        /// Filler6
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left)]
        public string Filler6;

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
        /// Banco
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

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
        ///  ValorTarifa
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTarifa;

        /// <summary>
        /// Filler7
        /// </summary>
        [FieldFixedLength(26)]
        [FieldAlign(AlignMode.Left)]
        public string Filler7;

        /// <summary>
        /// Filler8
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler8;

        /// <summary>
        /// ValorAbatimento
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>
        /// ValorDesconto
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        /// <summary>
        /// ValorPago
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPago;

        /// <summary>
        /// JurosMulta
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosMulta;

        /// <summary>
        /// OutroCreditos
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutroCreditos;

        /// <summary>
        /// Filler9
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left)]
        public string Filler9;

        /// <summary>
        /// DataDoCredito
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoCredito;

        /// <summary>
        /// Filler10
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Filler10;

        /// <summary>
        /// Filler11
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left)]
        public string Filler11;

        /// <summary>
        /// Filler12
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Filler12;

        /// <summary>
        /// NomePagador
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomePagador;

        /// <summary>
        /// Complemento
        /// </summary>
        [FieldFixedLength(23)]
        [FieldAlign(AlignMode.Left)]
        public string Complemento;

        /// <summary>
        /// MotivoRejeicao
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string MotivoRejeicao;

        /// <summary>
        /// Filler13
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string Filler13;

        /// <summary>
        /// SequencialArquivo
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
