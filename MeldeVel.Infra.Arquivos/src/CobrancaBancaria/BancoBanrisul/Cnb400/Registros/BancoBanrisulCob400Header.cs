/*
 * Lays out the 400-character header line of a remittance file for FileHelpers. Fields fill the
 * line in declaration order, and their widths sum to 400. The defaults on TipoDeRegistro and
 * Banrisul supply the fixed text, while the caller sets the rest before writing.
 */
using System;
using FileHelpers;
using FileHelpers.Events;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb400.Registros
{
    [FixedLengthRecord()]
    public class BancoBanrisulCob400Header
    {
        /// <summary>
        /// Built as "0", the integer of EnumTipoDeArquivo.Remessa, then "REMESSA"; a one-digit
        /// value such as 1 gives "01REMESSA", exactly the nine characters reserved.
        /// </summary>
        [FieldFixedLength(09)][FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro = $"{$"{"0"}{EnumTipoDeArquivo.Remessa.To<int>()}"}{"REMESSA"}";
        [FieldFixedLength(17)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;//Brancos
        [FieldFixedLength(13)][FieldAlign(AlignMode.Left, ' ')]
        public string CodigoCedente;//Código da Empresa ou código do 
        [FieldFixedLength(07)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;//Brancos
        [FieldFixedLength(30)][FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;//Nome do Cedente
        [FieldFixedLength(11)][FieldAlign(AlignMode.Right, '0')]
        public string Banrisul = "041BANRISUL";

        [FieldFixedLength(07)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;//Brancos
        /// <summary>
        /// Positions 95 to 100, written with the ddMMyy pattern, two digits each for day, month and
        /// year.
        /// </summary>
        [FieldFixedLength(06)][FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;//Data da Gravação do Arquivo
        [FieldFixedLength(09)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;//Brancos
        [FieldFixedLength(04)][FieldAlign(AlignMode.Left, ' ')]
        public string CodigoServico;//Código de Serviço
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;//Brancos
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeProcessamento;//Tipo de processamento  
        [FieldFixedLength(01)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;//Brancos 
        [FieldFixedLength(10)][FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoCliente;//Código do Cliente

        [FieldFixedLength(268)][FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;//Brancos
        [FieldFixedLength(06)][FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;//Sequencial do Arquivo
    }
}
