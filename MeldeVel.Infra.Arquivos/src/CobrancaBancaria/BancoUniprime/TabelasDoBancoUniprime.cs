/*
 * Builds the lookup tables used to interpret and produce this bank's billing files.
 * OcorrenciaBancarias returns the return-file events. Each event has a two-digit code, a
 * description, a boleto status stored as an integer, and an optional list of reason codes with
 * statuses of their own. The three dictionary methods map two-digit codes to document species
 * names, species abbreviations and the instructions a remittance can carry. Every method builds a
 * fresh collection on each call and keeps no state, so the methods can be called in any order and
 * callers may change what they get back.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime
{
    /// <summary>
    /// Bank-specific table set that overrides the four table methods of TabelasDoBanco with this
    /// bank's codes. It holds no fields and no constructor logic, so all of its data lives in the
    /// method bodies. Because the class is internal, only code in this assembly can create it
    /// directly.
    /// </summary>
    internal class TabelasDoBancoUniprime : TabelasDoBanco
    {
        /// <summary>
        /// Returns 14 return events in ascending code order: 02, 03, 06, 09, 10, 12, 13, 14, 15,
        /// 17, 28, 30, 32 and 33. All codes are two-character strings with a leading zero where
        /// needed. A caller matching a file field by string must therefore pass "06", not "6".
        /// Reason codes repeat across events, for example "04" appears under 02, 03, 30 and 32, so
        /// a reason code only has a meaning together with its parent event.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // A new list is built on every call, so adding, removing or editing entries in the
            // result never affects later calls or other callers.
            List<OcorrenciaBancaria> bancos = new List<OcorrenciaBancaria>();

            // Event 02 is the only one whose own status differs from most of its reasons. The
            // event says Confirmado, and reason 00 agrees, but the other 13 reasons say Rejeitado.
            // The status a caller ends up with therefore depends on whether it reads the event's
            // status or the matched reason's status. Each Descricao here carries trailing spaces
            // that pad it to the longest text, and those spaces are part of the stored value.
            bancos.Add(new OcorrenciaBancaria()
            {
                Codigo = "02",
                Descricao = "Entrada Confirmada",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>() {
                    new OcorrenciaBancariaMotivo() { Codigo ="00",Descricao = "OCORRÊNCIA ACEITA                                       ", StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>() },
                    new OcorrenciaBancariaMotivo() { Codigo ="01",Descricao = "CÓDIGO DO BANCO INVÁLIDO                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo() {  Codigo ="04",Descricao = "CÓDIGO DO MOVIMENTO NÃO PERMITIDO PARA A CARTEIRA       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo() {  Codigo ="17",Descricao = "DATA DE VENCIMENTO ANTERIOR À DATA DE EMISSÃO           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo() {  Codigo ="21",Descricao = "ESPÉCIE DO TÍTULO INVÁLIDO                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo() {  Codigo ="24",Descricao = "DATA DA EMISSÃO INVÁLIDA                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo() {  Codigo ="27",Descricao = "VALOR/TAXA DE JUROS MORA INVÁLIDO                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo() {  Codigo ="45",Descricao = "NOME DO PAGADOR INVÁLIDO                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo() {  Codigo ="46",Descricao = "TIPO/NUM. DE INSCRIÇÃO DO PAGADOR INVÁLIDOS             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo() {  Codigo ="47",Descricao = "ENDEREÇO DO PAGADOR NÃO INFORMADO                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo() {  Codigo ="48",Descricao = "CEP INVÁLIDO                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo() {  Codigo ="50",Descricao = "CEP REFERENTE A BANCO CORRESPONDENTE                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo() {  Codigo ="53",Descricao = "Nº DE INSCRIÇÃO DO PAGADOR/AVALISTA INVÁLIDOS (CPF/CNPJ)",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo() {  Codigo ="54",Descricao = "PAGADOR/AVALISTA NÃO INFORMADO                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                }


            });
            // Event 03 and all 22 of its reasons map to Rejeitado. Whichever level a caller reads
            // the status from, a rejected entry yields the same result. Several reason codes here,
            // such as 45, 46, 47 and 48, also appear under event 02 with slightly different
            // wording. Keeping them per event lets each event show its own text.
            bancos.Add(new OcorrenciaBancaria()
            {
                Codigo = "03",
                Descricao = "Entrada Rejeitada",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo(){ Codigo = "02",Descricao = "CÓDIGO DO REGISTRO DETALHE INVÁLIDO               ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "03",Descricao = "CÓDIGO DA OCORRÊNCIA INVÁLIDA                     ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "04",Descricao = "CÓDIGO DE OCORRÊNCIA NÃO PERMITIDA PARA A CARTEIRA",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "05",Descricao = "CÓDIGO DE OCORRÊNCIA NÃO NUMÉRICO                 ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "07",Descricao = "AGÊNCIA/CONTA/DIGITO - INVÁLIDO                   ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "08",Descricao = "NOSSO NÚMERO INVÁLIDO                             ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "09",Descricao = "NOSSO NÚMERO DUPLICADO                            ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "10",Descricao = "CARTEIRA INVÁLIDA                                 ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "13",Descricao = "IDENTIFICAÇÃO DA EMISSÃO DO BLOQUETO INVÁLIDA     ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "16",Descricao = "DATA DE VENCIMENTO INVÁLIDA                       ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "18",Descricao = "VENCIMENTO FORA DO PRAZO DE OPERAÇÃO              ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "20",Descricao = "VALOR DO TÍTULO INVÁLIDO                          ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "21",Descricao = "ESPÉCIE DO TÍTULO INVÁLIDA                        ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "22",Descricao = "ESPÉCIE NÃO PERMITIDA PARA A CARTEIRA             ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "24",Descricao = "DATA DE EMISSÃO INVÁLIDA                          ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "28",Descricao = "CÓDIGO DO DESCONTO INVÁLIDO                       ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "44",Descricao = "AGÊNCIA BENEFICIÁRIO NÃO PREVISTA                 ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "45",Descricao = "NOME DO PAGADOR NÃO INFORMADO                     ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "46",Descricao = "TIPO/NÚMERO DE INSCRIÇÃO DO PAGADOR INVÁLIDOS     ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "47",Descricao = "ENDEREÇO DO PAGADOR NÃO INFORMADO                 ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "48",Descricao = "CEP INVÁLIDO                                      ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "63",Descricao = "ENTRADA PARA TÍTULO JÁ CADASTRADO                 ",StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>() },

                }
            });

            // Event 06 maps to Baixado, and so do both of its reasons. In this event, reason 00
            // stands for cash payment and reason 01 for cheque payment. Example: a return line
            // with event "06" and reason "01" resolves to "TÍTULO PAGO COM CHEQUE" padded with two
            // spaces, with status Baixado.
            bancos.Add(new OcorrenciaBancaria()
            {
                Codigo = "06",
                Descricao = "Liquidação Normal",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo(){ Codigo = "00",Descricao = "TÍTULO PAGO COM DINHEIRO",StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "01",Descricao = "TÍTULO PAGO COM CHEQUE  ",StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                }
            });

            // Event 09 maps to Cancelado at both event and reason level. Reason 15 is the only
            // entry in this table whose text names a write-off ordered by the customer.
            bancos.Add(new OcorrenciaBancaria()
            {
                Codigo = "09",
                Descricao = "Baixado Automat. via Arquivo",
                StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo(){ Codigo = "00",Descricao = "OCORRÊNCIA ACEITA          ",StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "15",Descricao = "BAIXA COMANDADA PELO CLIENTE",StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                }
            });

            // Event 10 and its three reasons, 00, 14 and 16, all map to Cancelado. A protested
            // title (reason 14) and a title written off for lapse of time (reason 16) therefore
            // lead to the same status. The two cases can be told apart only by the reason's code
            // or description.
            bancos.Add(new OcorrenciaBancaria()
            {
                Codigo = "10",
                Descricao = "BAIXADO CONFORME INSTRUÇÕES DA AGÊNCIA",
                StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo(){ Codigo = "00",Descricao = "BAIXADO CONFORME INSTRUÇÕES DA AGÊNCIA     ",StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "14",Descricao = "TÍTULO PROTESTADO                          ",StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "16",Descricao = "TÍTULO BAIXADO PELO BANCO POR DECURSO PRAZO",StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>() },
                }
            });

            // Events 12, 13, 14 and 33 are added without a Motivos initializer, so their Motivos
            // keeps whatever default OcorrenciaBancaria gives it. Code that walks the reasons of a
            // matched event must handle that default for these four codes. Event 12 uses
            // NaoAlterar, the same status used for the fee events.
            bancos.Add(new OcorrenciaBancaria()
            {
                Codigo = "12",
                Descricao = "ABATIMENTO CONCEDIDO",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });
            // Event 13 maps to Rejeitado at the event level, and it has no reasons to refine that
            // status.
            bancos.Add(new OcorrenciaBancaria()
            {
                Codigo = "13",
                Descricao = "ABATIMENTO CANCELADO",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });
            // The Descricao of event 14 ends with a single trailing space. The stored text is
            // "VENCIMENTO ALTERADO " with the space, so an exact string comparison against the
            // unpadded words will not match.
            bancos.Add(new OcorrenciaBancaria()
            {
                Codigo = "14",
                Descricao = "VENCIMENTO ALTERADO ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            // Event 15 maps to BaixaEmCartorio at both levels. Here cheque payment is reason 15,
            // not 01 as under event 06. A reason lookup must therefore use the parent event's own
            // list rather than a shared code map.
            bancos.Add(new OcorrenciaBancaria()
            {
                Codigo = "15",
                Descricao = "Liquidação em Cartório",
                StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo(){ Codigo = "00",Descricao = "TÍTULO PAGO COM DINHEIRO",StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "15",Descricao = "TÍTULO PAGO COM CHEQUE  ",StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>() },
                }
            });

            // Event 17 repeats the reason pair of event 15, with 00 for cash and 15 for cheque.
            // Its status, though, is Baixado, the same status event 06 produces. For example,
            // event "17" with reason "15" resolves to Baixado.
            bancos.Add(new OcorrenciaBancaria()
            {
                Codigo = "17",
                Descricao = "Liquidação após baixa ou Título não registrado",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo(){ Codigo = "00",Descricao = "TÍTULO PAGO COM DINHEIRO",StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "15",Descricao = "TÍTULO PAGO COM CHEQUE  ",StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>() },
                }
            });
            // Event 28 and all 15 of its fee reasons use NaoAlterar. A fee return line is meant to
            // leave the title's status as it was. Example: event "28" with reason "12" resolves to
            // "TARIFA DE REGISTRO" with status NaoAlterar, whatever status the title had before.
            bancos.Add(new OcorrenciaBancaria()
            {
                Codigo = "28",
                Descricao = "Débito de tarifas/custas",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo(){ Codigo = "02",Descricao = "TARIFA DE PERMANÊNCIA TÍTULO CADASTRADO",StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "05",Descricao = "TARIFA DE OUTRAS INSTRUÇÕES            ",StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "06",Descricao = "TARIFA DE OUTRAS OCORRÊNCIAS           ",StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "12",Descricao = "TARIFA DE REGISTRO                     ",StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "13",Descricao = "TARIFA TÍTULO PAGO NO BANCO CEDENTE    ",StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "14",Descricao = "TARIFA TÍTULO PAGO COMPENSAÇÃO         ",StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "15",Descricao = "TARIFA TÍTULO BAIXADO NÃO PAGO         ",StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "16",Descricao = "TARIFA ALTERAÇÃO DE VENCIMENTO         ",StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "17",Descricao = "TARIFA CONCESSÃO ABATIMENTO            ",StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "18",Descricao = "TARIFA CANCELAMENTO DE ABATIMENTO      ",StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "19",Descricao = "TARIFA CONCESSÃO DESCONTO              ",StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "20",Descricao = "TARIFA CANCELAMENTO DESCONTO           ",StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "41",Descricao = "TARIFA TÍTULO BAIXADO DECURSO PRAZO    ",StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "54",Descricao = "TARIFA BAIXA POR CONTABILIDADE         ",StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "58",Descricao = "TARIFA EMISSÃO PAPELETA                ",StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>() },
                }
            });

            // Event 30 lists 26 rejection reasons, all mapped to Rejeitado. Codes 26, 57, 58, 79
            // and 80 appear only under this event. Codes such as 08, 16 and 60 are shared with
            // event 32 but carry their own text here.
            bancos.Add(new OcorrenciaBancaria()
            {
                Codigo = "30",
                Descricao = "Alteração de Outros Dados Rejeitados",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo(){ Codigo = "01",Descricao = "CÓDIGO DO BANCO INVÁLIDO                              ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "04",Descricao = "CÓDIGO DE OCORRÊNCIA NÃO PERMITIDO PARA A CARTEIRA    ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "05",Descricao = "CÓDIGO DA OCORRÊNCIA NÃO NUMÉRICO                     ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "08",Descricao = "NOSSO NÚMERO INVÁLIDO                                 ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "16",Descricao = "DATA DE VENCIMENTO INVÁLIDO                           ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "17",Descricao = "DATA DE VENCIMENTO ANTERIOR À DATA DE EMISSÃO         ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "18",Descricao = "VENCIMENTO FORA DO PRAZO DE OPERAÇÃO                  ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "24",Descricao = "DATA DE EMISSÃO INVÁLIDA                              ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "26",Descricao = "CÓDIGO DE JUROS DE MORA INVÁLIDO                      ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "27",Descricao = "VALOR/TAXA DE JUROS DE MORA INVÁLIDO                  ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "28",Descricao = "CÓDIGO DE DESCONTO INVÁLIDO                           ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "29",Descricao = "VALOR DO DESCONTO MAIOR/IGUAL AO VALOR DO TÍTULO      ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "30",Descricao = "DESCONTO A CONCEDER NÃO CONFERE                       ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "31",Descricao = "CONCESSÃO DE DESCONTO JÁ EXISTENTE (DESCONTO ANTERIOR)",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "33",Descricao = "VALOR DO ABATIMENTO INVÁLIDO                          ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "34",Descricao = "VALOR DO ABATIMENTO MAIOR/IGUAL AO VALOR DO TÍTULO    ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "42",Descricao = "CÓDIGO PARA BAIXA/DEVOLUÇÃO INVÁLIDO                  ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "46",Descricao = "TIPO/NÚMERO DE INSCRIÇÃO DO PAGADOR INVÁLIDOS         ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "48",Descricao = "CEP INVÁLIDO                                          ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "53",Descricao = "TIPO/NÚMERO DE INSCRIÇÃO DO SACADOR/AVALISTA INVÁLIDOS",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "54",Descricao = "SACADOR/AVALISTA NÃO INFORMADO                        ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "57",Descricao = "CÓDIGO DA MULTA INVÁLIDO                              ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "58",Descricao = "DATA DA MULTA INVÁLIDA                                ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "60",Descricao = "MOVIMENTO PARA TÍTULO NÃO CADASTRADO                  ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "79",Descricao = "DATA DE JUROS DE MORA INVÁLIDA                        ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "80",Descricao = "DATA DO DESCONTO INVÁLIDA                             ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                }
            });

            // Event 32 has the largest reason list, 29 entries, all mapped to Rejeitado. Code 36
            // is found only here. Code 86 is the highest reason code in the table.
            bancos.Add(new OcorrenciaBancaria()
            {
                Codigo = "32",
                Descricao = "Instrução Rejeitada",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo(){ Codigo = "01",Descricao = "CÓDIGO DO BANCO INVÁLIDO                            ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "02",Descricao = "CÓDIGO DO REGISTRO DETALHE INVÁLIDO                 ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "04",Descricao = "CÓDIGO DE OCORRÊNCIA NÃO PERMITIDO PARA A CARTEIRA  ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "05",Descricao = "CÓDIGO DE OCORRÊNCIA NÃO NUMÉRICO                   ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "07",Descricao = "AGÊNCIA/CONTA/DÍGITO INVÁLIDOS                      ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "08",Descricao = "NOSSO NÚMERO INVÁLIDO                               ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "10",Descricao = "CARTEIRA INVÁLIDA                                   ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "16",Descricao = "DATA DE VENCIMENTO INVÁLIDA                         ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "17",Descricao = "DATA DE VENCIMENTO ANTERIOR À DATA DE EMISSÃO       ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "18",Descricao = "VENCIMENTO FORA DO PRAZO DE OPERAÇÃO                ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "20",Descricao = "VALOR DO TÍTULO INVÁLIDO                            ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "21",Descricao = "ESPÉCIE DO TÍTULO INVÁLIDA                          ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "22",Descricao = "ESPÉCIE NÃO PERMITIDA PARA A CARTEIRA               ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "24",Descricao = "DATA DE EMISSÃO INVÁLIDA                            ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "29",Descricao = "VALOR DO DESCONTO MAIOR/IGUAL AO VALOR DO TÍTULO    ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "30",Descricao = "DESCONTO A CONCEDER NÃO CONFERE                     ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "31",Descricao = "CONCESSÃO DE DESCONTO - JÁ EXISTE DESCONTO ANTERIOR ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "33",Descricao = "VALOR DO ABATIMENTO INVÁLIDO                        ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "34",Descricao = "VALOR DO ABATIMENTO MAIOR/IGUAL AO VALOR DO TÍTULO  ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "36",Descricao = "CONCESSÃO ABATIMENTO - JÁ EXISTE ABATIMENTO ANTERIOR",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "42",Descricao = "CÓDIGO PARA BAIXA/DEVOLUÇÃO INVÁLIDO                ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "45",Descricao = "NOME DO PAGADOR NÃO INFORMADO                       ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "46",Descricao = "TIPO/NÚMERO DE INSCRIÇÃO DO PAGADOR INVÁLIDOS       ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "47",Descricao = "ENDEREÇO DO PAGADOR NÃO INFORMADO                   ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "48",Descricao = "CEP INVÁLIDO                                        ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "53",Descricao = "TIPO DE INSCRIÇÃO DO SACADOR/AVALISTA INVÁLIDO      ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "60",Descricao = "MOVIMENTO PARA TÍTULO NÃO CADASTRADO                ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                    new OcorrenciaBancariaMotivo(){ Codigo = "86",Descricao = "SEU NÚMERO INVÁLIDO                                 ",StatusTitulo =  StatusDeBoletoEnum.Rejeitado.To<int>() },
                }
            });
            // Event 33 maps to NaoAlterar and has no reasons. Its description refers to the same
            // altering of other data as event 30 and as remittance action "31".
            bancos.Add(new OcorrenciaBancaria()
            {
                Codigo = "33",
                Descricao = "Confirmação Pedido Alteração Outros Dados",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });


            // The caller receives the list in insertion order, and nothing sorts it or removes
            // duplicates. Finding an event by code means scanning the list, and if a code were
            // added twice, a first-match search would return the earlier entry.
            return bancos;
        }

        /// <summary>
        /// Returns a map from the two-digit species code to its full name. Each call builds a new
        /// dictionary, so callers can change it without affecting other calls.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // The collection initializer calls Add for each pair, so a repeated key would throw
            // ArgumentException on every call to this method. The default string comparer is
            // case-sensitive and ordinal, so "1" does not find "01". Names shorter than the
            // longest one, "Duplicata de Serviço", are padded with trailing spaces, and those
            // spaces come back in the value.
            return new Dictionary<string, string>
            {
                { "01", "Duplicata Mercantil" },
                { "02", "Nota Promissória    " },
                { "03", "Nota de Seguro      " },
                { "04", "Cobrança Seriada    " },
                { "05", "Recibo              " },
                { "10", "Letras de Câmbio    " },
                { "11", "Nota de Débito      " },
                { "12", "Duplicata de Serviço" },
                { "30", "Boleto de Proposta  " },
                { "99", "Outros              " },
            };
        }
        /// <summary>
        /// Returns the short abbreviation for each species code. Its 10 keys are the same set as in
        /// ObterEspeciesDeDocumentos, so a code found in one table is also found in the other.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Most abbreviations are two letters, but code "99" maps to the three-letter "OUT".
            // Any fixed-width field that receives these values has to allow for three characters.
            // As in the other dictionaries, a duplicate key here would throw when the method runs.
            return new Dictionary<string, string>
            {
                 { "01", "DM" },
                { "02", "NP" },
                { "03", "NS" },
                { "04", "CS" },
                { "05", "RC" },
                { "10", "LC" },
                { "11", "ND" },
                { "12", "DS" },
                { "30", "BP" },
                { "99", "OUT" },
            };
        }

        /// <summary>
        /// Returns the instruction codes this bank accepts in a remittance file: 01, 02, 04, 05, 06
        /// and 31. Codes outside this set are not in the map, so a lookup with TryGetValue returns
        /// false, and the indexer throws KeyNotFoundException.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Each description is padded with trailing spaces to one common length, and the
            // padding is part of the returned value. Code "31", "Alteração de outros dados", is
            // the remittance instruction whose outcome the return table reports as event 30 when
            // rejected and event 33 when confirmed, going by their descriptions.
            return new Dictionary<string, string>
            {
                { "01", "Remessa                                " },
                { "02", "Pedido de Baixa                        " },
                { "04", "Concessão de Abatimento                " },
                { "05", "Cancelamento de Abatimento Concedido   " },
                { "06", "Alteração de Vencimento                " },
                { "31", "Alteração de outros dados              " },
            };
        }
    }
}
