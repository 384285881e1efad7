using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra.Cnab400.Registros
{
    /// <summary>
    /// Message line, record type "2". It holds five message slots of 69 characters each in columns
    /// 2-346. The widths add up to 1+345+47+6+1 = 400. Messages longer than 69 characters will not
    /// fit in their slot. SequencialArquivo continues the same running count used by the detail
    /// record before it.
    /// </summary>
    [FixedLengthRecord]
    public class BancoFibraCob400Detalhe2
    {
        // 400-400 Numérico - Zero - 1
        // Identificação do registro
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        // 001-001 Numérico – Zero – 1
        // Preencher com 0.
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zero1;

        // 002-070 Alfanumérico – Brancos - 69
        // Mensagem 1
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        // 071-139 Alfanumérico – Brancos – 69
        // Mensagem 2
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        // 140-208 Alfanumérico – Brancos - 69
        // Mensagem 3
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        // 209-277 Alfanumérico – Brancos - 69
        // Mensagem 4
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        // 278-346 Alfanumérico – Brancos - 69
        // Mensagem 5
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem5;

        // 347-393 Alfanumérico – Brancos - 47
        // Brancos
        [FieldFixedLength(47)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        // 394-399 Numérico – Zeros - 6
        // Número sequencial do registro no arquivo.
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
