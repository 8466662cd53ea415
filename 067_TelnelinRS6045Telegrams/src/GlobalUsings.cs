// eProtFunc and eOpMode are declared once, in Alrotra.Telegrams.RS.Common (037); the older
// telegrams of this folder name them without that using.
global using eProtFunc = Alrotra.Telegrams.RS.Common.eProtFunc;
global using eOpMode = Alrotra.Telegrams.RS.Common.eOpMode;
