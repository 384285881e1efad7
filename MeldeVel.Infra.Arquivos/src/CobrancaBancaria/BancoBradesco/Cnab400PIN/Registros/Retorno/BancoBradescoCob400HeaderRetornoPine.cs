/*
 * Maps the 400-character header line (record type 0) of the Pine CNAB400 return file. FileHelpers
 * reads or writes its fields in declaration order. It carries operation and service codes with
 * their literals, the company code and name, the bank code and name, the generation date and a
 * sequence number. A 266-character blank block fills the gap before the credit date.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PIN.Registros.Retorno
{
    [FixedLengthRecord()]
    public class BancoBradescoCob400HeaderRetornoPine
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        /// <summary>
        /// An int in two columns; the '0' padding writes 1 as "01".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;
        
        /// <summary>
        /// Columns 95-100, parsed as ddMMyy into a non-nullable DateTime, so an empty or
        /// zero-filled date cannot be converted when the header is read.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataGeracao;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario;

        [FieldFixedLength(266)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Columns 380-385, left as raw text, so no date parsing happens here.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDeCredito;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Branco2;

        /// <summary>
        /// Columns 395-400; the widths before it must keep summing to 394.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
