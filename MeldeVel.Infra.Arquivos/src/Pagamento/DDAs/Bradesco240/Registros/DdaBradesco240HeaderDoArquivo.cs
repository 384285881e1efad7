/*
 * Maps the file header line field by field, and the widths add up to 240 characters. FileHelpers
 * reads the fields in declaration order, so resizing or reordering one shifts every field after
 * it. The reader picks this class when a line starts with CodigoDoBanco "237", CodigoDoLote "0000"
 * and TipoDeRegistro "0". It then reads only DataDeGeracao and HoraDaGeracao, to date the file.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Bradesco240.Registros
{
    [FixedLengthRecord]
    public class DdaBradesco240HeaderDoArquivo
    {
        [FieldFixedLength(3)][FieldAlign(AlignMode.Right, '0')]                 public string CodigoDoBanco;
        [FieldFixedLength(4)][FieldAlign(AlignMode.Right, '0')]                 public string CodigoDoLote;
        /// <summary>
        /// Initializers like this one matter only for instances built in code. When a line is read,
        /// the field takes the text found at its position.
        /// </summary>
        [FieldFixedLength(1)][CampoObrigatorio]                                 public string TipoDeRegistro = "0";
        [FieldFixedLength(9)][FieldAlign(AlignMode.Right, ' ')]                 public string Brancos1;
        [FieldFixedLength(1)][CampoObrigatorio]                                 public int    TipoDaInscricaoDaEmpresa;
        [FieldFixedLength(14)][FieldAlign(AlignMode.Right, '0')]                public string NumeroDaInscricaoDaEmpresa;
        [FieldFixedLength(20)][FieldAlign(AlignMode.Right, ' ')]                public string CodigoConvenioNoBanco;
        [FieldFixedLength(5)][FieldAlign(AlignMode.Right, '0')]                 public string Agencia;
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, ' ')]                 public string DigitoAgencia;
        [FieldFixedLength(12)][FieldAlign(AlignMode.Right, '0')]                public string ContaCorrente;
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, ' ')]                 public string DigitoContaCorrente;
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, '0')]                 public string Dac;
        [FieldFixedLength(30)]                                                  public string NomeDaEmpresa;
        [FieldFixedLength(30)]                                                  public string NomeDoBanco;
        [FieldFixedLength(10)][FieldAlign(AlignMode.Right, ' ')]                public string Brancos2;
        [FieldFixedLength(1)]                                                   public int    CodigoDoRetorno = Convert.ToInt32(EnumTipoDeArquivo.Retorno);
        /// <summary>
        /// Must hold eight digits in ddMMyyyy order. The reader joins it with HoraDaGeracao, which
        /// is six digits in HHmmss order, and parses both together, so any other content stops the
        /// conversion with FormatException.
        /// </summary>
        [FieldFixedLength(8)]                                                   public string DataDeGeracao;
        [FieldFixedLength(6)]                                                   public string HoraDaGeracao;
        [FieldFixedLength(6)][FieldAlign(AlignMode.Right, '0')]                 public string NumeroSequencialArquivo;
        [FieldFixedLength(3)][FieldAlign(AlignMode.Right, '0')]                 public int    LayoutArquivo;
        [FieldFixedLength(74)][FieldAlign(AlignMode.Right, ' ')]                public string Brancos3;
    }
}
