/*
 * Maps the header line of a Pago V1.07 file for FileHelpers, which reads the fields in declaration
 * order at the given widths: 1+30+14+8+6+4+10+10+267, 350 characters in all. AllowVariableLength
 * lets lines shorter or longer than that still be parsed. Only DataDoArquivo is converted, from
 * yyyyMMdd, and the generation time stays a 6-character string.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Pago.V107
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class Pago0HeaderArquivoV107
    {
        [FieldFixedLength(1)] 
        [FieldAlign(AlignMode.Right, '0')] 
        public string TipoDeRegistro;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaOperadora;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CnpjDaOperadora;

        [FieldFixedLength(8)] 
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoArquivo;

        [FieldFixedLength(6)]
        public string HoraDeGeracaoDoArquivo;

        [FieldFixedLength(4)] 
        [FieldAlign(AlignMode.Right,'0')]
        public string ProjetoParceiro;

        [FieldFixedLength(10)] 
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoArquivo;

        [FieldFixedLength(10)] 
        [FieldAlign(AlignMode.Right, '0')]
        public string Cliente;

        [FieldFixedLength(267)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos ;
    }
}
