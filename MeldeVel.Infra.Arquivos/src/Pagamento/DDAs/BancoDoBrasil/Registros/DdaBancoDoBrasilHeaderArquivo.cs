/*
 * Describes the 240-column file header record for FileHelpers, which maps fields to consecutive
 * columns in declaration order; the widths add up to exactly 240. The reader recognizes this
 * record by batch code 0000 and record type 0 at columns 4 to 8. Of its fields, the reader uses
 * only the generation date and time.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoDoBrasil.Registros
{
    [SuppressMessage("ReSharper", "InconsistentNaming"), FixedLengthRecord()]
    public class DdaBancoDoBrasilHeaderArquivo
    {
        [FieldFixedLength(003), FieldAlign(AlignMode.Right, '0')] public string CodigoDoBanco;
        [FieldFixedLength(004), FieldAlign(AlignMode.Right, '0')] public string CodigoDoLote;
        /// <summary>
        /// Initializers such as this one and CodigoDoRetorno only supply defaults; reading a line
        /// replaces them with the parsed text.
        /// </summary>
        [FieldFixedLength(001), CampoObrigatorio] public string TipoDeRegistro = "0";
        [FieldFixedLength(009), FieldAlign(AlignMode.Right, ' ')] public string Brancos1;
        [FieldFixedLength(001), CampoObrigatorio] public int TipoDaInscricaoDaEmpresa; // 018 a 018
        [FieldFixedLength(014), FieldAlign(AlignMode.Right, '0')] public string NumeroDaInscricaoDaEmpresa; // 019 a 032
        [FieldFixedLength(020), FieldAlign(AlignMode.Right, ' ')] public string CodigoConvenioNoBanco; // 033 a 052 (Apenas no cnab 240)
        [FieldFixedLength(005), FieldAlign(AlignMode.Right, '0')] public string Agencia; // 053 a 057
        [FieldFixedLength(001), FieldAlign(AlignMode.Right, ' ')] public string DigitoAgencia; // 058 a 058
        [FieldFixedLength(012), FieldAlign(AlignMode.Right, '0')] public string ContaCorrente; // 059 a 070
        [FieldFixedLength(001), FieldAlign(AlignMode.Right, ' ')] public string DigitoContaCorrente; // 071 a 071
        [FieldFixedLength(001), FieldAlign(AlignMode.Right, '0')] public string Dac; // 072 a 072
        [FieldFixedLength(030)] public string NomeDaEmpresa;
        [FieldFixedLength(030)] public string NomeDoBanco;
        [FieldFixedLength(010), FieldAlign(AlignMode.Right, ' ')] public string Brancos2;
        [FieldFixedLength(001)] public int CodigoDoRetorno = Convert.ToInt32(EnumTipoDeArquivo.Retorno); // 143 a 143
        /// <summary>
        /// Columns 144 to 151 hold the date as ddMMyyyy and columns 152 to 157 hold the time as
        /// HHmmss. The reader joins the two to build the file date, so both must be filled with
        /// valid values or parsing throws.
        /// </summary>
        [FieldFixedLength(008)] public string DataDeGeracao;
        [FieldFixedLength(006)] public string HoraDaGeracao;
        [FieldFixedLength(006), FieldAlign(AlignMode.Right, '0')] public string NumeroSequencialArquivo; // Numérico
        [FieldFixedLength(003), FieldAlign(AlignMode.Right, '0')] public int LayoutArquivo;
        [FieldFixedLength(074), FieldAlign(AlignMode.Right, ' ')] public string Brancos3;
    }
}
