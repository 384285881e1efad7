/*
 * Binds one 035 line of the EEVC file to fields by fixed position. The layout matches the 034
 * record width for width, 128 characters in all, and only the names of the date and amount fields
 * differ.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVC
{
    [FixedLengthRecord]
    public class Eevc035ComprovanteDeVendaParceladoSemJurosEc
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRvRo;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoCv;
        
        /// <summary>
        /// Fifteen characters handed to Convert2Decimal. The decimal scale applied comes from that
        /// converter, not from this class.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDaVenda;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoCartao;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoCvNsu;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrAutorizacao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Tid;

        /// <summary>
        /// Optional, so lines that end at character 98, right after Tid, still read.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string NumeroDoPedido;
    }
}
