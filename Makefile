Tiles.dll: src/*
	mcs -t:library -r:System.Drawing -out:$@ src/*.cs $(foreach p,$(wildcard src/*.png),-resource:$p,Tiles.$(notdir $p))

test example: Tiles.dll
	mcs -r:System.Drawing -r:Tiles.dll -out:$@.exe $@*/*.cs
	mono $@.exe

.PHONY: test example
