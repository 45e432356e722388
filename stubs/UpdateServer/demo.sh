#!/bin/bash
# Lays out a trial of the updater (015, LiveUpdate.exe) against this update-server stand-in:
#   <dir>/root/Config/         the built updater and its LiveUpdate.exe.config
#   <dir>/root/PlugIn/NSuite/  a demo product NSuite.exe 1.0.0.0 (a small window, built with mcs)
#   <dir>/server/1.0.1.0/      the update folder: pkg.zip with NSuite.exe 1.0.1.0, product.ini
# Then: mono stubs/UpdateServer/bin/Debug/UpdateServer.exe <dir>/server 8090 &
#       cd <dir>/root/Config && mono LiveUpdate.exe      (under X, e.g. xvfb-run)
set -e
here=$(cd "$(dirname "$0")" && pwd)
dir=${1:-/tmp/liveupdate-demo}
rm -rf "$dir" && mkdir -p "$dir/root/Config" "$dir/root/PlugIn/NSuite" "$dir/server/1.0.1.0" "$dir/build"
cp -r "$here/../../015_CommonAutoUpdate/bin/Debug/." "$dir/root/Config/"
rm -rf "$dir/root/Config/Config"

product() {  # version, output folder
  cat > "$dir/build/NSuite.cs" <<CS
using System; using System.IO; using System.Windows.Forms;
static class DemoProduct {
  static void Main() {
    File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "launched.txt"), "$1");
    Application.Run(new Form { Text = "NSuite demo $1", Width = 320, Height = 120 });
  }
}
CS
  mcs -target:winexe -r:System.Windows.Forms.dll -out:"$2/NSuite.exe" "$dir/build/NSuite.cs"
}
product 1.0.0.0 "$dir/root/PlugIn/NSuite"
product 1.0.1.0 "$dir/build"
(cd "$dir/build" && zip -q ../server/1.0.1.0/pkg.zip NSuite.exe)
printf 'Name=NSuite\nProductEntry=NSuite.exe\nProductBasePath=PlugIn/NSuite\n' > "$dir/server/1.0.1.0/product.ini"
echo "demo laid out in $dir"
