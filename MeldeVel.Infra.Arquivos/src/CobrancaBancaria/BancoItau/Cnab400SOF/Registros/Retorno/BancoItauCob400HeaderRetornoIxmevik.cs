/*
 * Maps the 400-character header record (type "0") of a CNAB400 return file for FileHelpers. Fields
 * follow declaration order with widths summing to 400, so resizing one moves every later position.
 * Only CodigoRemessa is typed, as an int; the movement date and the other codes stay as strings.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400SOF.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoItauCob400HeaderRetornoIxmevik
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// A single digit at position 2; a non-numeric character there makes reading the header
        /// fail.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessa;
  
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;
        
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;
        
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoEmpresa;
        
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
        /// Positions 95 to 100, kept as text, so the date is not checked while reading.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMovimento;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade;
        
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UnidadeDensidade;
        
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NumeroRetorno;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// 275 blank positions, 120 to 394, pad the header so the sequence number lands at 395 to
        /// 400.
        /// </summary>
        [FieldFixedLength(275)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }

}
