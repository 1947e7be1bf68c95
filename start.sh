#!/usr/bin/env bash
# Builds the launcher, lays out a sample Adaptive Launcher install beside it and starts it.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src -v q -nologo
saida=src/bin/Debug/net48
raiz="$PWD/$saida/Launcher"
for base in LOJA_CENTRO MATRIZ; do
  mkdir -p "$raiz/Retaguarda/$base"
  cp stubs/AdaptiveReport.exe "$raiz/Retaguarda/$base/"
  printf '[AdaptiveReport]\r\nDiretorioTrabalho=C:\\Relatorios\\%s\r\n' "$base" > "$raiz/Retaguarda/$base/Adaptive.ini"
done
mkdir -p "$raiz/Retaguarda/SEM_RELATORIO"
[ -f "$saida/Adaptive Report.ini" ] || printf '[Configuracao]\nCaminho_Padrao = "%s"\nCaminho_Base_Relatorios=C:\\Fabrica de Relatorios\\BasedeRelatorios\n' "$raiz" > "$saida/Adaptive Report.ini"
MONO_IOMAP=all exec mono "$saida/Abrir_Adaptive_Report.exe"
