/*
 * Maps the header line of the CNAB 400 layout for FileHelpers. It holds record type 0, the
 * remittance code and literals, service type, agreement, company and bank identification, and the
 * generation date. Its widths total 400 characters, with a 294-character blank filler before the
 * closing sequence number, so a change in any earlier width must be balanced in that filler.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400SOF.Registros
{
    [FixedLengthRecord]
    public class BancoItauCob400HeaderIxmevik
    {
        [FieldAlign(AlignMode.Right, '0')][FieldFixedLength(1)]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// An int stored in one zero-filled character, so only a single digit fits the field.
        /// </summary>
        [FieldAlign(AlignMode.Right, '0')][FieldFixedLength(1)]     
        public int CodigoRemessa;
        
        [FieldAlign(AlignMode.Left, ' ')][FieldFixedLength(7)]
        public string LiteralRemessa;
        
        [FieldAlign(AlignMode.Right, '0')][FieldFixedLength(2)]     
        public string TipoDeServico;

        [FieldAlign(AlignMode.Left, ' ')][FieldFixedLength(15)]
        public string LiteralServico;

        [FieldAlign(AlignMode.Left, ' ')][FieldFixedLength(20)]
        public string Convenio;
        
        [FieldAlign(AlignMode.Left, ' ')][FieldFixedLength(30)]
        public string NomeDaEmpresa;
        
        [FieldAlign(AlignMode.Right, '0')][FieldFixedLength(3)]     
        public string Banco;

        [FieldAlign(AlignMode.Left, ' ')][FieldFixedLength(15)]
        public string NomeDoBanco;

        /// <summary>
        /// Day, month and two-digit year with no padding setting, so the converter's output must be
        /// exactly six characters.
        /// </summary>
        [FieldFixedLength(6)][FieldConverter(ConverterKind.Date, "ddMMyy")]               
        public DateTime DataGeracao;
        
        [FieldAlign(AlignMode.Left, ' ')][FieldFixedLength(294)]    
        public string Brancos3;

        [FieldAlign(AlignMode.Right, '0')][FieldFixedLength(6)]     
        public string SequencialArquivo;
    }
}
