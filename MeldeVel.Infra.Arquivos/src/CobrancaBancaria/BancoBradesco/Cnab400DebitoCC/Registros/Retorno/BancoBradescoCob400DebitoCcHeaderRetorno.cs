/*
 * Maps the header line of the Bradesco CNAB400 debit return file, record type '0', as a
 * 400-character fixed-width record read in declaration order. Operacao and TipoDeServico are
 * parsed as integers and DataGeracao as a ddMMyy date, so a non-matching value in any of them
 * fails the read. Every other field, DataDeCredito included, stays as text.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DebitoCC.Registros.Retorno
{
    [FixedLengthRecord()]
    public class BancoBradescoCob400DebitoCcHeaderRetorno
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int Operacao;
        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;
        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string Convenio;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Densidade;
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario;
        /// <summary>
        /// This 266-character filler holds columns 114 to 379. That places DataDeCredito at 380 to
        /// 385, the nine-blank Branco2 at 386 to 394 and the sequence at 395 to 400.
        /// </summary>
        [FieldFixedLength(266), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataDeCredito;
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Branco2;
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
