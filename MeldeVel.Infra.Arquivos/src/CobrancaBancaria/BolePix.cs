/*
 * Builds a Pix BR Code payload from a key or URL and an optional beneficiary name and city. Each
 * field is written as a two-character ID, a two-digit length and a value. A CRC16 computed over
 * the whole string, including the trailing "6304" tag, is appended as four hex digits.
 */
using System;
using System.Text;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
    public class BolePix
    {
        private readonly string _urlOuChave;
        private readonly string _nomeBeneficiario;
        private readonly string _cidadeBeneficiario;

        public BolePix(string urlOuChave, string nomeBeneficiario = null, string cidadeBeneficiario = null)
        {
            _urlOuChave = urlOuChave;
            _nomeBeneficiario = nomeBeneficiario;
            _cidadeBeneficiario = cidadeBeneficiario;
        }

        public string RetornoQrCode()
        {
            string txid = _urlOuChave.Trim();

            // Monta o Merchant Account Information (ID 26)
            int gui_length = "br.gov.bcb.pix".Length + txid.Length + 8; // 8 = chaves da sub-tag
            // Template 62 holds one subfield: "05", length "03" and "***", so 3 + 4 = 7.
            int mai_length = "***".Length + 4; // 4 = ("05" + len)

            // Null or empty values fall back to "PIX" and "Cidade"; the given values are trimmed
            // so the written lengths match the text.
            string merchantName = string.IsNullOrEmpty(_nomeBeneficiario) ? "PIX" : _nomeBeneficiario.Trim();
            string merchantCity = string.IsNullOrEmpty(_cidadeBeneficiario) ? "Cidade" : _cidadeBeneficiario.Trim();

            string qrString =
                "000201" +
                string.Format("{0}{1:00}{2}{3:00}{4}{5}{6:00}{7}", "26", gui_length, "00", "br.gov.bcb.pix".Length, "br.gov.bcb.pix", "25", txid.Length, txid) +
                "5204000053039865802BR" +
                string.Format("{0}{1:00}{2}", "59", merchantName.Length, merchantName) +
                string.Format("{0}{1:00}{2}", "60", merchantCity.Length, merchantCity) +
                string.Format("{0}{1:00}{2}{3:00}{4}", "62", mai_length, "05", "***".Length, "***") +
                "6304"; // Campo de CRC, sem valor ainda

            // Cálculo do CRC16
            byte[] qrBytes = Encoding.UTF8.GetBytes(qrString);
            // The CRC covers the "6304" tag itself, so the four hex digits appended next complete
            // the field.
            string crc = CalcCRC16(qrBytes);

            string finalPayload = qrString + crc;
            return finalPayload;
        }
        /// <summary>
        /// CRC-16 with polynomial 0x1021, initial value 0xFFFF, most significant bit first and no
        /// final XOR, returned as four uppercase hex digits.
        /// </summary>
        private static string CalcCRC16(byte[] data)
        {
            ushort crc = 0xFFFF;

            for (int i = 0; i < data.Length; i++)
            {
                // Each byte enters the high half of the register before its eight shift steps.
                crc ^= (ushort)(data[i] << 8);

                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x8000) > 0)
                        crc = (ushort)((crc << 1) ^ 0x1021);
                    else
                        crc <<= 1;
                }
            }

            return crc.ToString("X4");
        }
    }
}
