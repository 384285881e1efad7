/*
 * Tests a Santander CNAB 240 remittance for a document carrying one fine and two discounts. The
 * test then reads the segment R line to check where the second discount lands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using Xunit;

namespace MeldeVel.Tests.Arquivos
{
    /// <summary>
    /// Santander CNAB 240 remittance through ContaCorrenteCobranca: segment P carries the first
    /// discount and segment R the next one, beside the fine.
    /// </summary>
    public class CobrancaSantanderCnab240Tests
    {
        [Fact]
        public void RemessaComMultaEDoisDescontosGravaOSegundoDescontoNoSegmentoR()
        {
            var conta = CnabTeste.Conta("033_Cnab240", "033", "1234", "12345678", "9", "1");
            var documento = CnabTeste.Documento();
            documento.CodigoConvenio = conta.CodigoConvenio;
            // All three messages target the remittance. Codigo 1 and 2 order the discounts, and
            // the multa is dated after both discounts.
            documento.Mensagens = new List<IMensagem>
            {
                new Mensagem { TipoEnum = TipoMensagemEnum.Multa, DestinoEnum = DestinoMensagenEnum.Remessa, Codigo = 1, CodigoInstrucao = "1", Data = new DateTime(2025, 3, 4), Valor = 3.00m },
                new Mensagem { TipoEnum = TipoMensagemEnum.Desconto, DestinoEnum = DestinoMensagenEnum.Remessa, Codigo = 1, CodigoInstrucao = "1", Data = new DateTime(2025, 2, 25), Valor = 10.00m },
                new Mensagem { TipoEnum = TipoMensagemEnum.Desconto, DestinoEnum = DestinoMensagenEnum.Remessa, Codigo = 2, CodigoInstrucao = "1", Data = new DateTime(2025, 2, 28), Valor = 5.00m }
            };
            conta.DocumentosCobranca.Add(documento);
            var linhas = CnabTeste.Remessa(conta);
            var segmentoR = linhas.Single(l => l.Substring(7, 1) == "3" && l.Substring(13, 1) == "R");
            // Columns 18-41 hold a code "1", the date "28022025" and "000000000000500" (5.00 with
            // two implied decimals). These are the second discount's values, not the first
            // discount's 10.00 on 25/02 or the fine's 3.00.
            Assert.Equal("128022025000000000000500", CnabTeste.Colunas(segmentoR, 18, 41));
        }
    }
}
