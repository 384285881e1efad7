/*
 * Describes the CNAB 240 file trailer (record type 9) for FileHelpers: 240 characters in
 * declaration order, holding the lot and record counts.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoSantanderCob240Trailer
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        /// <summary>
        /// Padding uses '9', so a shorter value such as "9" is written as "9999".
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '9')]
        public String LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '9')]
        public String TipoDeRegistro = "9";

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public String QuantidadeLote;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public String QuantidadeRegistro;

        [FieldFixedLength(211), FieldAlign(AlignMode.Right, ' ')]
        public String Brancos2;
    }
}
