/*
 * Describes the file header line of the bank's DDA layout as public fields that FileHelpers fills
 * on read or emits on write purely by width and position. Fields right-aligned with '0' or ' ' are
 * padded on the left when written, so a bank code of "7" becomes "007". The defaults on the record
 * type and return code last only until a read overwrites them.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BpnParibas.Registros
{
    /// <summary>
    /// The field widths here must add up to the 240-column line. FileHelpers maps fields in
    /// declaration order.
    /// </summary>
    [FixedLengthRecord]
    public class DdaBpnParibasHeaderArquivo
    {
        [FieldFixedLength(003)][FieldAlign(AlignMode.Right, '0')] public string CodigoDoBanco;
        [FieldFixedLength(004)][FieldAlign(AlignMode.Right, '0')] public string CodigoDoLote;
        /// <summary>
        /// Column 8; the return code (CodigoDoRetorno) stands in column 143.
        /// </summary>
        [FieldFixedLength(001)][CampoObrigatorio] public string TipoDeRegistro = "0";
        [FieldFixedLength(009)][FieldAlign(AlignMode.Right, ' ')] public string Brancos1;
        [FieldFixedLength(001)][CampoObrigatorio] public int TipoDaInscricaoDaEmpresa;
        /// <summary>
        /// Columns 19-32 hold a 14-digit number, one shorter than the 15-wide field in the lot
        /// header.
        /// </summary>
        [FieldFixedLength(014)][FieldAlign(AlignMode.Right, '0')] public string NumeroDaInscricaoDaEmpresa;
        [FieldFixedLength(020)][FieldAlign(AlignMode.Right, ' ')] public  string CodigoConvenioNoBanco;
        [FieldFixedLength(005)][FieldAlign(AlignMode.Right, '0')] public string Agencia;
        [FieldFixedLength(001)][FieldAlign(AlignMode.Right, ' ')] public string DigitoAgencia;
        [FieldFixedLength(012)][FieldAlign(AlignMode.Right, '0')] public string ContaCorrente;
        [FieldFixedLength(001)][FieldAlign(AlignMode.Right, ' ')] public string DigitoContaCorrente;
        [FieldFixedLength(001)][FieldAlign(AlignMode.Right, '0')] public string Dac;
        [FieldFixedLength(030)] public string NomeDaEmpresa;
        [FieldFixedLength(030)] public string NomeDoBanco;
        [FieldFixedLength(010)][FieldAlign(AlignMode.Right, ' ')] public string Brancos2;
        /// <summary>
        /// Starts as the numeric value of the Retorno member. The field is one column wide, so only
        /// a one-digit value fits.
        /// </summary>
        [FieldFixedLength(001)] public int CodigoDoRetorno = Convert.ToInt32(EnumTipoDeArquivo.Retorno);
        /// <summary>
        /// The date and time stay as raw text, 8 and 6 columns. No converter parses them here.
        /// </summary>
        [FieldFixedLength(008)] public string DataDeGeracao;
        [FieldFixedLength(006)] public string HoraDaGeracao;
        [FieldFixedLength(006)][FieldAlign(AlignMode.Right, '0')] public string NumeroSequencialArquivo;
        /// <summary>
        /// Three columns with '0' fill, so a layout number of 40 is written as "040".
        /// </summary>
        [FieldFixedLength(003)][FieldAlign(AlignMode.Right, '0')] public int LayoutArquivo;
        /// <summary>
        /// Columns 167-240 pad the line to its full width.
        /// </summary>
        [FieldFixedLength(074)][FieldAlign(AlignMode.Right, ' ')] public string Brancos3;

    }
}
