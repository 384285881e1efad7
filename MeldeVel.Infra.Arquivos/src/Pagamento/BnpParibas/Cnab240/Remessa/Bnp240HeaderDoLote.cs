/*
 * Describes one 240-character lote header line of the Remessa layout as a FileHelpers fixed-length
 * record, whose public fields are written left to right in declaration order. Each field's width
 * and padding come from its attributes, and the widths add up to exactly 240, so resizing, adding
 * or removing a field shifts every later position. Fields with initializers hold the same value on
 * every new instance, and the caller fills the rest before the record is written.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BnpParibas.Cnab240.Remessa
{
 [FixedLengthRecord]
    public class Bnp240HeaderDoLote
    {
        [FieldFixedLength(3)] // posição 001 a 003
        public string CodigoDoBanco = "752";
        
        /// <summary>
        /// Right-aligned and zero-filled to four characters, so lote 1 is written as 0001; a value
        /// above 9999 does not fit the slot.
        /// </summary>
        [FieldFixedLength(4)] //posição 004 a 007        
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)] //posição 008 a 008
        public string TipoDeRegistro = "1";

        [FieldFixedLength(1)] //posição 009 a 009
        public string TipoDeOperacao = "C";

        /// <summary>
        /// TipoDeServico and TipoDePagamento are ints zero-filled to two characters, so a value of
        /// 3 becomes 03.
        /// </summary>
        [FieldFixedLength(2)] //posição 010 a 011       
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(2)] //posição 012 a 013       
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDePagamento;

        /// <summary>
        /// Left-aligned with spaces, so an empty string comes out as one blank.
        /// </summary>
        [FieldFixedLength(1)] //posição 014 a 014
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(3)] //posição 015 a 017
        public string VersaoDoLayout = "042";

        /// <summary>
        /// A single-character int with no FieldAlign, so the value must be one digit, 0 to 9.
        /// </summary>
        [FieldFixedLength(1)] //posição 018 a 018        
        [CampoObrigatorio]
        public int TipoDeIdentificacaoDoCliente;

        /// <summary>
        /// Zero-filled on the left to 14 characters: an 11-digit value such as 12345678901 is
        /// written as 00012345678901.
        /// </summary>
        [FieldFixedLength(14)] //posição 019 a 032        
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaIdentificacaoDoCliente;

        [FieldFixedLength(20)] //posição 033 a 052        
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoContratoNoBnpp;

        [FieldFixedLength(5)] //posição 053 a 057        
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Unlike the other Brancos fields, this one pads with '0', so an empty string is written
        /// as 0 instead of a space.
        /// </summary>
        [FieldFixedLength(1)] //posição 058 a 058        
        [FieldAlign(AlignMode.Left, '0')]
        public string Brancos3;

        [FieldFixedLength(3)] //posição 059 a 061        
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Nine characters, zero-filled on the left: 12345 becomes 000012345.
        /// </summary>
        [FieldFixedLength(9)] //posição 062 a 070        
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        
        [FieldFixedLength(1)] //posição 071 a 071
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(1)] //posição 072 a 072       
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(30)] //posição 073 a 102
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoCliente;

        [FieldFixedLength(40)] //posição 103 a 142
        [FieldAlign(AlignMode.Left, ' ')]
        public string Comentario;

        [FieldFixedLength(30)] //posição 143 a 172
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        /// <summary>
        /// EnderecoComplemento is an int zero-filled to five characters, so 42 becomes 00042, while
        /// EnderecoComplemento2 after it is space-padded text.
        /// </summary>
        [FieldFixedLength(5)] //posição 173 a 177
        [FieldAlign(AlignMode.Right, '0')]
        public int EnderecoComplemento;

        [FieldFixedLength(15)] //posição 178 a 192
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoComplemento2;

        /// <summary>
        /// NomeDaCidade has no FieldAlign, so it takes the FileHelpers default of left alignment
        /// padded with spaces.
        /// </summary>
        [FieldFixedLength(20)] //posição 193 a 212
        public string NomeDaCidade;

        /// <summary>
        /// Cep is zero-filled to five characters and CepComplemento space-padded to three, together
        /// filling 213 to 220.
        /// </summary>
        [FieldFixedLength(5)] //posição 213 a 217
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(3)] //posição 218 a 220
        [FieldAlign(AlignMode.Left, ' ')]
        public string CepComplemento;

        [FieldFixedLength(2)] //posição 221 a 222
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        [FieldFixedLength(12)] //posição 223 a 234
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        /// <summary>
        /// Brancos8 is an int zero-filled to six characters, so the default 0 writes 000000 at the
        /// end of the line.
        /// </summary>
        [FieldFixedLength(6)] //posição 235 a 240     
        [FieldAlign(AlignMode.Right, '0')]
        public int Brancos8;
    }
}
