using System;
using System.Collections.Generic;
using MeldeVel.Service.Servicos;
using Xunit;

namespace MeldeVel.Tests.Servico
{
    using InventApp.Client.ServicesConnection;

    /// <summary>TempoDeExecucaoDosServicos: the interval since the last run and the daily run window.</summary>
    public class TempoDeExecucaoDosServicosTests
    {
        private static Service Servico(params (string Nome, string Valor)[] parametros)
        {
            var servico = new Service { Parametros = new List<ServiceParametro>() };
            foreach (var (nome, valor) in parametros)
                servico.Parametros.Add(new ServiceParametro { Nome = nome, Valor = valor });
            return servico;
        }

        private static string Hora(int minutos) => DateTime.Now.AddMinutes(minutos).ToString("HH:mm");

        [Fact]
        public void Intervalo_conta_da_ultima_execucao_e_primeira_execucao_sempre_passa()
        {
            var servico = Servico(("TempoExecucao", "60"));
            Assert.True(TempoDeExecucaoDosServicos.EhHoraDeExecutar(servico, DateTime.MinValue));
            Assert.False(TempoDeExecucaoDosServicos.EhHoraDeExecutar(servico, DateTime.Now.AddSeconds(-30)));
            Assert.True(TempoDeExecucaoDosServicos.EhHoraDeExecutar(servico, DateTime.Now.AddSeconds(-61)));
            // Without the parameter the interval is 10 seconds.
            Assert.True(TempoDeExecucaoDosServicos.EhHoraDeExecutar(Servico(), DateTime.Now.AddSeconds(-11)));
            Assert.False(TempoDeExecucaoDosServicos.EhHoraDeExecutar(Servico(), DateTime.Now.AddSeconds(-5)));
        }

        [Theory]
        [InlineData(-60, 60, true)]     // inside today's window
        [InlineData(60, 120, false)]    // window later today
        [InlineData(-120, -60, false)]  // window already over
        [InlineData(-60, -120, true)]   // start after end: the end moves to the next day
        [InlineData(60, 30, true)]      // start after end: now is in the part after midnight
        [InlineData(60, null, false)]   // only a start, still to come
        [InlineData(-60, null, true)]   // only a start, passed
        [InlineData(null, 60, true)]    // only an end, still to come
        public void Janela_diaria_de_execucao(int? inicioEmMinutos, int? terminoEmMinutos, bool esperado)
        {
            // The window is built from today's date and HH:mm; keep clear of midnight.
            if (DateTime.Now.Hour < 3 || DateTime.Now.Hour >= 21) return;
            var parametros = new List<(string, string)>();
            if (inicioEmMinutos.HasValue) parametros.Add(("HoraInicio", Hora(inicioEmMinutos.Value)));
            if (terminoEmMinutos.HasValue) parametros.Add(("HoraTermino", Hora(terminoEmMinutos.Value)));
            Assert.Equal(esperado, TempoDeExecucaoDosServicos.EhHoraDeExecutar(Servico(parametros.ToArray()), DateTime.MinValue));
        }

        [Fact]
        public void Hora_invalida_na_janela_e_recusada()
        {
            var servico = Servico(("HoraInicio", "xx:yy"));
            Assert.Throws<Exception>(() => TempoDeExecucaoDosServicos.EhHoraDeExecutar(servico, DateTime.MinValue));
        }
    }
}
