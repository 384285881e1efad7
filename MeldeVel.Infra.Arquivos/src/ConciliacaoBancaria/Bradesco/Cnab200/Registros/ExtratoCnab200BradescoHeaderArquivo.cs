/*
 * Maps the first line of a Bradesco CNAB 200 statement for FileHelpers. Fields are read in
 * declaration order, so each field's start is the sum of the lengths before it. The lengths add to
 * 200, and ExactLength makes a line of any other length fail to parse. The reader takes the
 * header's DataGravacao and CodigoDoBanco into the statement file.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
 
 
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Bradesco.Cnab200.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ExtratoCnab200BradescoHeaderArquivo
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;
        
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Starts at index 9, where the record selector expects "04" for a header.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoServico;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoBanco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Six-digit ddMMyy date, at index 94, which becomes the statement file's DataDoArquivo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGravacao;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DensidadeGravacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UnidadeMedida;

        [FieldFixedLength(56)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDoBanco;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoServico;

        /// <summary>
        /// Index 191–193, which the selector requires to be "237".
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCompeBb;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialDoRegistro;
    }
}
