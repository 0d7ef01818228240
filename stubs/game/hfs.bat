start hfs.exe -c port=8080
