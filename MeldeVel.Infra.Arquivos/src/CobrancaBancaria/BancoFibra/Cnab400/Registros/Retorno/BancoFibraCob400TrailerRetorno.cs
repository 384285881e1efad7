using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Return-file trailer, record type "9". Only the sequence number and type are mapped, and
    /// columns 1-393 are read as one blank string. Totals the bank may put in that span are not
    /// split into separate fields.
    /// </summary>
    [FixedLengthRecord]
    public class BancoFibraCob400TrailerRetorno
    {
        // Tipo de Registro 
        // 400-400 Numérico Zero 1
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        // 001-393 Alfanumérico - Brancos – 393
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // 394-399 Numérico – Zeros - 6
        // Número sequencial do registro no arquivo.
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
