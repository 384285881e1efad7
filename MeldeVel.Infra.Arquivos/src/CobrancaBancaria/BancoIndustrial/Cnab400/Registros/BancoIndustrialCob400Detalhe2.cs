using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab400.Registros
{
    /// <summary>
    /// Type-2 message line that follows a detail line, carrying five free-text blocks of 69
    /// characters each. Text longer than 69 characters does not fit its block. Shorter text is
    /// padded with spaces. TipoDeRegistro defaults to "2". SequencialArquivo continues the same
    /// file-wide line counter as the other records.
    /// </summary>
    [FixedLengthRecord()]	
    public class BancoIndustrialCob400Detalhe2
    {
        //Tipo de Registro X(80) - posição 001 a 001 - 9 (001) Numérico

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "2";

        //Brancos posição 002 a 002
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zero1;

        //Mensagem - posição 003 a 071 - X (069) Alfanumérico
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        //Mensagem - posição 072 a 140 - X (069) Alfanumérico
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        //Sacador/Avalista 141 a 209 - X (069)
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        //Sacador/Avalista 210 a 278 - X (069)
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        //Sacador/Avalista 279 a 347 - X (069)
        [FieldFixedLength(69)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem5;

        //Brancos 348 a 394
        [FieldFixedLength(47)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        //Nr. Seqüencial de Registros no Arquivo - posição 395 a 400 - 9 (006) Numérico
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
