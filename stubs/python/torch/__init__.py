# Stand-in for PyTorch: the exported train.py and run.py call only three of its functions, while the
# registry's package for x86 brings gigabytes of CUDA libraries, and there is no CUDA device here.
from . import multiprocessing


class cuda:
    @staticmethod
    def is_available():
        return False

    @staticmethod
    def get_device_capability():
        return (0, 0)
