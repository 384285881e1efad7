/*
 * Splits the amount into whole reais and rounded centavos, spells each through Inteiro and joins
 * them with " e ". Inteiro breaks a number into groups of three digits from the right and names
 * each group with Centena plus its scale word. It joins the groups with commas, except before the
 * last group. Zero or negative amounts return an empty string.
 */
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Comum
{
    /// <summary>
    /// Writes a money value in Brazilian Portuguese words ("mil e duzentos reais e cinco centavos").
    /// </summary>
    public static class ValorEmExtenso
    {
        private static readonly string[] Unidades = { "", "um", "dois", "três", "quatro", "cinco", "seis", "sete", "oito", "nove", "dez", "onze", "doze", "treze", "quatorze", "quinze", "dezesseis", "dezessete", "dezoito", "dezenove" };
        private static readonly string[] Dezenas = { "", "", "vinte", "trinta", "quarenta", "cinquenta", "sessenta", "setenta", "oitenta", "noventa" };
        private static readonly string[] Centenas = { "", "cento", "duzentos", "trezentos", "quatrocentos", "quinhentos", "seiscentos", "setecentos", "oitocentos", "novecentos" };
        private static readonly string[] Singular = { "", "mil", "milhão", "bilhão", "trilhão" };
        private static readonly string[] Plural = { "", "mil", "milhões", "bilhões", "trilhões" };

        public static string DecimalParaExtenso(decimal valor)
        {
            // Truncation keeps the whole part; the fraction times 100 is rounded to even at
            // midpoints, so 2.125 gives 2 reais and 12 centavos.
            var reais = (long)decimal.Truncate(valor);
            var centavos = (int)decimal.Round((valor - reais) * 100);
            var partes = new List<string>();
            // Round millions take "de reais": 2,000,000 gives "dois milhões de reais", 1,000 gives
            // "mil reais" and 1 gives "um real".
            if (reais > 0) partes.Add(Inteiro(reais) + (reais == 1 ? " real" : reais % 1000000 == 0 ? " de reais" : " reais"));
            if (centavos > 0) partes.Add(Inteiro(centavos) + (centavos == 1 ? " centavo" : " centavos"));
            return string.Join(" e ", partes);
        }

        private static string Inteiro(long numero)
        {
            var grupos = new List<KeyValuePair<int, string>>();
            // Each pass takes the lowest three digits and moves up one scale. For 2,000,001 this
            // yields group 1 at scale 0 and group 2 at scale 2 ("dois milhões"), and the empty
            // thousands group is skipped. Scale names stop at trilhões, so the whole part must
            // stay below 10^15.
            for (var i = 0; numero > 0; i++, numero /= 1000)
            {
                var grupo = (int)(numero % 1000);
                if (grupo == 0) continue;
                // A lone thousand is "mil", not "um mil", while 1,000,000 still gives "um milhão".
                var texto = i == 1 && grupo == 1 ? "mil" : Centena(grupo) + (i == 0 ? "" : " " + (grupo == 1 ? Singular[i] : Plural[i]));
                grupos.Insert(0, new KeyValuePair<int, string>(grupo, texto));
            }

            // The last group joins with "e" when it is below one hundred or a round hundred.
            var ultimo = grupos.Last();
            if (grupos.Count == 1) return ultimo.Value;
            var inicio = string.Join(", ", grupos.Take(grupos.Count - 1).Select(g => g.Value));
            // Worked: 1,200 gives "mil e duzentos", and 1,205 gives "mil, duzentos e cinco".
            return inicio + (ultimo.Key < 100 || ultimo.Key % 100 == 0 ? " e " : ", ") + ultimo.Value;
        }

        private static string Centena(int numero)
        {
            // Exactly 100 is "cem"; from 101 upward "cento" is used, as in "cento e um".
            if (numero == 100) return "cem";
            var partes = new List<string>();
            if (numero >= 100) partes.Add(Centenas[numero / 100]);
            var resto = numero % 100;
            // Below 20 a single word covers the rest, e.g. 15 is "quinze"; from 20 up, tens and
            // units are joined, e.g. 45 is "quarenta e cinco".
            if (resto >= 20)
            {
                partes.Add(Dezenas[resto / 10]);
                if (resto % 10 > 0) partes.Add(Unidades[resto % 10]);
            }
            else if (resto > 0) partes.Add(Unidades[resto]);
            return string.Join(" e ", partes);
        }
    }
}
