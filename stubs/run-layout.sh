#!/bin/bash
# Lays out the runnable folder ./run: the loader (011), the Explorer extension (014), the companion
# program SWSuite.ExplorerShellExecution.exe, the stand-ins they need, the two host examples, and
# Addins/ with the suite's zip (SWSuite.zip: SWSuite.dll, its settings, the components and the libraries).
set -e
cd "$(dirname "$0")/.."
rm -rf run
mkdir -p run/Addins
for p in SWSuite.ExplorerShellExecution/SWSuite.ExplorerShellExecution.csproj \
         stubs/ExplorerHost/ExplorerHost.csproj stubs/SolidWorksHost/SolidWorksHost.csproj; do
  dotnet build "$p" -o run -nologo -v q
done
if [ -f SWSuite/SWSuite.csproj ]; then
  for p in SWSuite/SWSuite.csproj 012_SWSuiteArchiveCommanderComponent/SWSuite.ArchiveCommanderComponent.csproj \
           013_SWSuiteCustomPropertyManager/SWSuite.CustomPropertyManager.csproj \
           015_SWSuiteExportNeutralComponent/SWSuite.ExportNeutralComponent.csproj \
           017_SWSuiteLauncherComponent/SWSuite.LauncherComponent.csproj 018_SWSuiteSaveAsComponent/SWSuite.SaveAsComponent.csproj; do
    dotnet build "$p" -o run/suite -nologo -v q
  done
  (cd run/suite && python3 -m zipfile -c ../Addins/SWSuite.zip *)
  rm -rf run/suite
fi
ls run run/Addins
