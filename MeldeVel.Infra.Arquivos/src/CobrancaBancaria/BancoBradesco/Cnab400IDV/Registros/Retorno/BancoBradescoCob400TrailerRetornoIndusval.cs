/*
 * Maps the trailer line of the 400-character CNAB return format for FileHelpers; TipoDeRegistro
 * starts as "9" and the field widths sum to 400. Every field, counts and totals included, is a
 * string, so no numeric parsing or converter runs on reading, and callers must convert
 * TitulosCobrancaSimples, QuantidadeTitulos or ValorTotal themselves.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400IDV.Registros.Retorno
{
    /// <summary>
    /// Livre3 (58-137, 80 characters) and Brancos5 (160-394) hold the unnamed spans; resizing a
    /// named field means adjusting one of them to keep SequencialRegistro at 395-400.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400TrailerRetornoIndusval
    {

        /*001-001*/
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /*002-002*/
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Operacao;

        /*003-004*/
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        /*005-007*/
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /*008-017*/
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /*018-025*/
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TitulosCobrancaSimples;

        /*026-039*/
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalCobrancaSimples;

        /*040-047*/
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Livre1;

        /*048-057*/
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Livre2;

        /*058-137*/
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Livre3;

        /*138-145*/
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTitulos;

        /*146-159*/
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorTotal;

        /*160-394*/
        [FieldFixedLength(235)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;

        /*395-400*/
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }
}
