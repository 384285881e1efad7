/*
 * Lays out the Santander CNAB 240 segment Y record with optional-record code 03, which carries a
 * Pix key and transaction id. FileHelpers reads and writes the fields in declaration order at
 * fixed widths that total 240 characters. Banco, TipoDeRegistro, Segmento and
 * CodigoRegistroOpcional come preset for records built in code.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoSantanderCob240SegmentoY03
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public String Banco = "033";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public String LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public String SequencialRegistroLote;

        [FieldFixedLength(1)]
        public String Segmento = "Y";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public String CodigoMovimentoRemessa;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public String CodigoRegistroOpcional = "03";

        [FieldFixedLength(61), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos2;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public String TipoChave;

        /// <summary>
        /// The key is left-aligned and space-padded to 77 characters. With TipoChave at position
        /// 81, the key spans positions 82 to 158 and TxIdPix follows at 159 to 193.
        /// </summary>
        [FieldFixedLength(77), FieldAlign(AlignMode.Left, ' ')]
        public String ChavePix;

        [FieldFixedLength(35), FieldAlign(AlignMode.Left, ' ')]
        public String TxIdPix;

        [FieldFixedLength(47), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos3;
    }
}
